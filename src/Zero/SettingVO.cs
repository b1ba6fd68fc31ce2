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

        public class ClientVO
        {
            public string version;
            public string res_version;
        }
    }
}
