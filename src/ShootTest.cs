/*
 * Replays a test shot in a loop. Each cycle resets the ball to this object's position and waits
 * two seconds. It then plays the shooter's animation and sound, puts the goalkeeper back, and
 * launches the ball toward positionTarget with a random offset and spin. Update forces
 * Time.timeScale to scaleTime every frame, which also stretches or shortens each cycle's waits.
 */
using System;
using System.Collections;
using UnityEngine;

public class ShootTest : MonoBehaviour
{
	public Transform positionTarget;

	public Ball Ball;

	public GoalKeeper goalKeeper;

	public Vector3 offset;

	public GameObject player;

	public float scaleTime = 1f;

	public bool random = true;

	private void Start()
	{
		StartCoroutine(this.FlowShoot());
	}

	private IEnumerator FlowShoot()
	{
		Time.timeScale = 1f;
		this.player.GetComponent<Animation>().Play("rest");
		this.Ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
		this.Ball.GetComponent<Rigidbody>().Sleep();
		this.Ball.transform.position = transform.position;
		if (this.random)
		{
			this.offset = new Vector3(UnityEngine.Random.Range(-0.3f, 0.3f), UnityEngine.Random.Range(0f, 0.4f), 0f);
		}
		Vector3 directionShoot = (this.positionTarget.position - transform.position).normalized;
		this.Ball.owner = null;
		yield return new WaitForSeconds(2f);
		this.player.GetComponent<Animation>().Play("shoot");
		yield return new WaitForSeconds(0.3f);
		this.player.GetComponent<AudioSource>().Play();
		this.goalKeeper.gameObject.transform.position = this.goalKeeper.initial_Position;
		// Velocity is 20 times the unit direction plus the offset: a direction of (0, 0, 1) with
		// an offset of (0.3, 0.4, 0) gives (6, 8, 20).
		this.Ball.GetComponent<Rigidbody>().velocity = (directionShoot + this.offset) * 20f;
		this.Ball.GetComponent<Rigidbody>().AddTorque(new Vector3(UnityEngine.Random.Range(-1000f, 1000f), UnityEngine.Random.Range(-1000f, 1000f), UnityEngine.Random.Range(-1000f, 1000f)));
		Time.timeScale = 1f;
		yield return new WaitForSeconds(4f);
		this.Ball.GetComponent<Rigidbody>().isKinematic = false;
		// Each cycle starts a fresh coroutine and lets the current one end.
		StartCoroutine(this.FlowShoot());
	}

	private void Update()
	{
		Time.timeScale = this.scaleTime;
	}
}
