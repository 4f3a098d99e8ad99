public class WebViewTest {
	// True while the more-games view is on screen.
	public static bool ismoreGamesShowing;
}
