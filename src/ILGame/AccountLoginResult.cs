/*
 * Holds the values of one account login reply as public get/set properties with no logic of its
 * own. Each field keeps its type default (0 or null) until something assigns it.
 */
using ProtoVO;
using UnityEngine;
using Zero;

namespace ILGame
{
    public class AccountLoginResult
    {
        public int code { get; set; }
        public string tips { get; set; }
        public int id { get;  set; }
        public int loginSid { get; set; }
        public string inputName { get;  set; }
        public string ip { get;  set; }
        public int port { get; set; }
        public string name { get;  set; }
        public int status { get; set; }
        public string sessionKey { get; set; }
        public string username { get; set; }
        public string webip { get;  set; }
        public int webport { get;  set; }
        public long serverStartTime { get; set; }
        public long currentTime { get; set; }
    }
}
