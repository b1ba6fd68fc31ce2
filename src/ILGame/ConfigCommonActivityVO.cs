namespace ILGame
{
	// Named only by `using static` in BeginnerTaskActivityView; no member of it is read.
	public class ConfigCommonActivityVO : ConfigVOBase
	{
	}
}
