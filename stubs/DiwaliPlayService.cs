// Stand-in for the Play Games service wrapper: only the flag the scripts set.
public static class DiwaliPlayService
{
	public static bool FunAddOneTime;
}
