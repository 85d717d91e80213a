/*
 * Pushes a colliding Ball-tagged rigidbody backward along this object's facing with an impulse.
 */
using UnityEngine;

public class SpringCollider : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.tag == "Ball")
		{
			coll.rigidbody.AddForce(transform.forward * -25f, ForceMode.Impulse);
		}
	}
}
