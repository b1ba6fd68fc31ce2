using System.IO;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// PopTips
/// </summary>
public class ConfigPopTipsVO  : ConfigVOBase
{
		
	/// <summary>
	/// ID
	/// </summary>
	public  int id;
		
	/// <summary>
	/// 按钮名字1
	/// </summary>
	public  int btnLeft;
		
	/// <summary>
	/// 按钮名字2
	/// </summary>
	public  int btnRight;
		
	/// <summary>
	/// 显示时间
	/// </summary>
	public  int time;
		
	/// <summary>
	/// 位置（1常驻2时长）
	/// </summary>
	public  int location;
		
	/// <summary>
	/// 说明文字
	/// </summary>
	public  int message;
		
	/// <summary>
	/// 再次提示
	/// </summary>
	public  int showAgain;
		
	/// <summary>
	/// 标题
	/// </summary>
	public  int title;
		
	/// <summary>
	/// 按钮（1T1 2T2）
	/// </summary>
	public  int btnType;
	
	
	public void readFromBytes (BinaryReader br) {
		id = br.ReadInt32();
		btnLeft = br.ReadInt32();
		btnRight = br.ReadInt32();
		time = br.ReadInt32();
		location = br.ReadInt32();
		message = br.ReadInt32();
		showAgain = br.ReadInt32();
		title = br.ReadInt32();
		btnType = br.ReadInt32();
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
