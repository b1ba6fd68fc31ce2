namespace ILGame
{
    /// <summary>
    /// Role data reported to the SDK as JSON.
    /// </summary>
    public class CatPlayUserData
    {
        public int dataType;
        public string roleID;
        public string roleName;
        public string roleLevel;
        public string serverID;
        public string serverName;
        public string roleCreateTime;
    }
}
