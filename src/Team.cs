/*
 * Component that holds a team name string and has no behaviour.
 */
using UnityEngine;

public class Team : MonoBehaviour
{
	public string nameTeam;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
