/// <summary>
/// Field bag carrying game ids, extra data and login records.
/// </summary>
public class BridgeData
{
	public int gameid;
	public int game_package_id;
	public int isl;
	public int isp;
	public string extData;
	public LoginInfo loginInfo;
	public LoginResultInfo loginResultInfo;
}
