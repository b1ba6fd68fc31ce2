namespace Zero
{
    /// <summary>
    /// setting.json: the client's version and resource version, and the resource groups needed at
    /// start.
    /// </summary>
    public class SettingVO
    {
        public ClientVO client;
        public string[] startupResGroups;
        /// <summary>The resource server's address (the remote setting.json is there).</summary>
        public string netResDir;

        public class ClientVO
        {
            public string version;
            public string res_version;
        }
    }
}
