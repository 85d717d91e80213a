/// <summary>
/// Two Play Games identifiers: a match-winner achievement and a goal-scorer leaderboard.
/// </summary>
public static class GPGSIdss
{
	public const string achievement_match_winner = "YOUR_ACHIEVEMENT_ID_MATCH_WINNER";

	public const string leaderboard_goal_scorer = "YOUR_LEADERBOARD_ID_GOAL_SCORER";
}
