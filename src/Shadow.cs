/*
 * Holds this object's rotation at -90 degrees about x after each frame's updates.
 */
using UnityEngine;

public class Shadow : MonoBehaviour
{
	public Vector3 prueba;

	private void Start()
	{
	}

	private void LateUpdate()
	{
		transform.rotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
	}
}
