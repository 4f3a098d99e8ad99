public class MenuPage {
	public static bool isSinglePlayer;
}
