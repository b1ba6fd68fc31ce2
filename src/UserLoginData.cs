/// <summary>
/// All fields are strings, even the flags and expiry time.
/// </summary>
public class UserLoginData
{
	public string isSuc;
	public string isSwitchAccount;
	public string sign;
	public string token;
	public string open_id;
	public string expired_time;
}
