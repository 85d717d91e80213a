/*
 * Labels an area, sent with the goal flag through GoalEvent.
 */
using UnityEngine;

public enum Area
{
	Top,
	Left,
	Right,
	Normal,
	CornerLeft,
	CornerRight,
	None
}
