/// <summary>
/// PlayerPrefs keys of the player's wallet.
/// </summary>
public class GameEnums {
	public static string Coins = "Coins";
	public static string Keys = "Keys";
}
