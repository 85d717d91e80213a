/// <summary>
/// Gathers Google Play Games identifiers as string constants: fifteen achievements and one
/// leaderboard. Twelve achievements are named for distances in meters, from 300 to 200000, and
/// three for points totals of 100000 or 1000000. The leaderboard is named for highest points.
/// Because these are const, each value is copied into the calling code at compile time, so changing
/// one means rebuilding the code that uses it.
/// </summary>
public static class GPGSIds
{
	public const string achievement_60000_meters = "YOUR_ACHIEVEMENT_ID_60000_METERS";

	public const string achievement_20000_meters = "YOUR_ACHIEVEMENT_ID_20000_METERS";

	public const string achievement_100000_pionts = "YOUR_ACHIEVEMENT_ID_100000_PIONTS";

	public const string achievement_200000_meters = "YOUR_ACHIEVEMENT_ID_200000_METERS";

	public const string achievement_30000_meters = "YOUR_ACHIEVEMENT_ID_30000_METERS";

	public const string achievement_100000_points = "YOUR_ACHIEVEMENT_ID_100000_POINTS";

	public const string achievement_80000_meters = "YOUR_ACHIEVEMENT_ID_80000_METERS";

	public const string achievement_40000_meters = "YOUR_ACHIEVEMENT_ID_40000_METERS";

	public const string achievement_15000_meters = "YOUR_ACHIEVEMENT_ID_15000_METERS";

	public const string achievement_300_meters = "YOUR_ACHIEVEMENT_ID_300_METERS";

	public const string achievement_150000_meters = "YOUR_ACHIEVEMENT_ID_150000_METERS";

	public const string leaderboard_highest_points = "YOUR_LEADERBOARD_ID_HIGHEST_POINTS";

	public const string achievement_100000_meters = "YOUR_ACHIEVEMENT_ID_100000_METERS";

	public const string achievement_5000_meters = "YOUR_ACHIEVEMENT_ID_5000_METERS";

	public const string achievement_1000000_points = "YOUR_ACHIEVEMENT_ID_1000000_POINTS";

	public const string achievement_10000_meters = "YOUR_ACHIEVEMENT_ID_10000_METERS";
}
