namespace ILGame
{
    /// <summary>
    /// Result codes that SDKManager passes to the login callbacks of LoginWindow and RealNameCheckWindow.
    /// </summary>
    public enum LoginSdkStatus
    {
        FAIL = 0,
        SUCCESS = 1,
        AUTH = 2,           // logged in, real-name check still needed
        PASSWORD_LOST = 3,
    }
}
