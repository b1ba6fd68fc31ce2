using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 第三方登录平台
/// </summary>
public class ConfigPlatformVO  : ConfigVOBase
{
		
	/// <summary>
	/// 渠道简称
	/// </summary>
	public  int channel;
		
	/// <summary>
	/// 第三方平台名称
	/// </summary>
	public  string name;
		
	/// <summary>
	/// 地址url
	/// </summary>
	public  string appDownloadAddress;
		
	/// <summary>
	/// 登录url
	/// </summary>
	public  string loginUrl;
		
	/// <summary>
	/// SDK http访问header
	/// </summary>
	public  string sdk_header;
		
	/// <summary>
	/// YY应用标识,可以不填（仅打YY包和添加YY参数的打包工具下进行修改）
	/// </summary>
	public List<int> yy_pid = null;
		
	/// <summary>
	/// YY渠道不需填写（此字段保留，请勿删除）
	/// </summary>
	public List<int> yy_channel = null;
		
	/// <summary>
	/// 运营开关货币类型（2为元宝充值、1为人民币充值）
	/// </summary>
	public  int currency;
	
	
	public void readFromBytes (BinaryReader br) {
		channel = br.ReadInt32();
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			name = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			appDownloadAddress = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			loginUrl = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			sdk_header = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var count = br.ReadInt16();
			yy_pid = new List<int>();
			for (int i = 0; i < count; i++) {
				var value = br.ReadInt32();
				yy_pid.Add(value);
			}
		}
		{
			var count = br.ReadInt16();
			yy_channel = new List<int>();
			for (int i = 0; i < count; i++) {
				var value = br.ReadInt32();
				yy_channel.Add(value);
			}
		}
		currency = br.ReadInt32();
	}

	/// <summary>
	/// 解析
	/// </summary>
	public void parse () {
		parseExt();
	}

	private void parseExt () {
	}
}

}
