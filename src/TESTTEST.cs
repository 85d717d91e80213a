/*
 * At start, logs as an error the main texture of the third material on playerModel's renderer; the
 * renderer needs at least three materials.
 */
using UnityEngine;

public class TESTTEST : MonoBehaviour
{
	public GameObject playerModel;

	private Material[] playerMaterial;

	private void Start()
	{
		this.playerMaterial = this.playerModel.GetComponent<Renderer>().materials;
		Material material = this.playerMaterial[2];
		Debug.LogError("Material name   " + material.GetTexture("_MainTex"));
	}

	private void Update()
	{
	}
}
