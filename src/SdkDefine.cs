/// <summary>
/// Holds SDK login, login-result and payment data as plain structs, and declares two callbacks: one
/// for login that takes a string payload and one for payment that takes an int code.
/// </summary>
public struct LoginInfo
{
    public string userid;
    public string username;
    public string time;
    public string server_id;
    public string isAdult;
    public string type;
    public string expired;
    public string sign;
}

public struct LoginResultInfo
{
    public int user_id;
    public int identified;
    public int is_register;
    public string access_token;
    public string cp_token;
    public string token_type;
    /// <summary>
    /// This is an int, while LoginInfo.expired is a string.
    /// </summary>
    public int expired_at;
    public string un;
    public string pw;
}

public delegate void MGLoginCallback(string userInfo);

public struct MGPayInfo
{
    public string goodsName;
    public int money;
    public string server;
    public string mark;
}

public delegate void PayResultCallBack(int code);
