// Named only by a using alias in ILGame/ActivityProxy.cs; no member of it is read.
public class ConfigHeroVO : ILGame.ConfigVOBase
{
}
