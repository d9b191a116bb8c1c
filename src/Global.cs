/// <summary>
/// State shared by the scripts across a round and across scene loads.
/// </summary>
public static class Global
{
	public static bool isPause;
	public static bool isSucess;
	public static bool attack;
	public static bool selectGuns;
	public static bool gun1;
	public static bool gun2;
	public static bool gun3;
	public static bool gun4;
	public static int deadCount;
	public static int enemyCounter;
}
