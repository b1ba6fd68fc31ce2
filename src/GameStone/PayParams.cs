namespace GameStone
{
    /// <summary>
    /// What the SDK's payment is given (as JSON): the role, the server and the product bought.
    /// </summary>
    public class PayParams
    {
        public string roleId;
        public string roleName;
        public string roleLevel;
        public string serverId;
        public string serverName;
        public string productId;
        public string productName;
        public string productDesc;
        public string reincarnation;
        public string vip;
        public string buyNum;
        public string price;
        public string cpOrderID;
        public string notifyUrl;
    }
}
