namespace ILGame
{
	//VO 基础
	public class ConfigVOBase
	{
	}
}
