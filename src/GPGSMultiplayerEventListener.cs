public class GPGSMultiplayerEventListener {
	public static bool alreadyCheckingInvitation;
}
