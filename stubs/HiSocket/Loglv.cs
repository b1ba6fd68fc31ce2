// Stand-in for HiSocket's Loglv (its log level); src/ only names the type in a using alias.
namespace HiSocket.Common
{
    public enum Loglv
    {
    }
}
