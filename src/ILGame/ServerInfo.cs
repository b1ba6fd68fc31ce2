/// <summary>
/// 服务器列表数据
/// </summary>

namespace ILGame
{
    /// <summary>
    /// One row of server list data: an id and a separate display id, an ip and port pair, a name,
    /// integer fields for old and status, role appearance fields and two long timestamps.
    /// </summary>
    public class ServerInfo
    {


        public int id { get; set; }
        public string ip { get; set; }
        public string name { get; set; }
        public int old { get; set; }
        public int port { get; set; }
        public int showid { get; set; }
        public int status { get; set; }

        public int roleModel { get; set; }

        public string nose { get; set; }

        public string eye { get; set; }

        public string mouth { get; set; }
        /// <summary>
        /// 服务器启动时间
        /// </summary>
        public long serverStartTime { get; set; }

        /// <summary>
        /// 服务器当前时间
        /// </summary>
        public long currentTime { get; set; }
    }
}
