/// <summary>
/// Static state every script shares: sound switches, chosen car, last scene, and OnMore's address.
/// </summary>
public class GlobalData
{
	public static bool isSound = true;
	public static bool iBGSound = true;
	public static int iCarNo = 1;
	public static string LastSceneName = string.Empty;
	public static string MORE = "https://play.google.com/store/apps/category/GAME_RACING";
}
