// Named only by a using alias in ILGame/ActivityProxy.cs; no member of it is called.
public class ConfigGuildMgr
{
}
