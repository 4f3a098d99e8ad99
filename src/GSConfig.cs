public class GSConfig {
	public const string LB_1 = "YOUR_LEADERBOARD_ID";
}
