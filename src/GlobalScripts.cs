/// <summary>
/// Static level index and timing flags, read and written by several scripts.
/// </summary>
public class GlobalScripts {

	public static int CurrLevelIndex;
	public static bool timeOver;
	public static bool GameStarted;
}
