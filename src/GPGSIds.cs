/// <summary>
/// Holds constant string identifiers for three achievements and one leaderboard; callers pass them
/// to achievement and leaderboard calls.
/// </summary>
public static class GPGSIds {
	public const string achievement_world_bike_rider = "ACHIEVEMENT_WORLD_BIKE_RIDER_ID";
	public const string leaderboard_top_stars = "LEADERBOARD_TOP_STARS_ID";
	public const string achievement_local_rider = "ACHIEVEMENT_LOCAL_RIDER_ID";
	public const string achievement_domestic_rider = "ACHIEVEMENT_DOMESTIC_RIDER_ID";
}
