public class missionsScript {
	public static bool missionsEnabled;
}
