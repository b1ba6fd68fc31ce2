using System.IO;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 进度坐标常量表
/// </summary>
public class ConfigPetTourVO  : ConfigVOBase
{
		
	/// <summary>
	/// ID
	/// </summary>
	public  int id;
		
	/// <summary>
	/// 坐标名称
	/// </summary>
	public  int coordinate;
		
	/// <summary>
	/// 对话
	/// </summary>
	public  int dialog;
		
	/// <summary>
	/// 对话进度完成
	/// </summary>
	public  int dialog_complete;
		
	/// <summary>
	/// 图文
	/// </summary>
	public  int documents;
		
	/// <summary>
	/// 图文进度完成
	/// </summary>
	public  int documents_complete;
		
	/// <summary>
	/// 标题
	/// </summary>
	public  int title;
		
	/// <summary>
	/// 标题进度完成
	/// </summary>
	public  int title_complete;
		
	/// <summary>
	/// 进度的坐标
	/// </summary>
	public  int map;
		
	/// <summary>
	/// 进度最大等级
	/// </summary>
	public  int maxLevel;
		
	/// <summary>
	/// 进度等级默认的数值
	/// </summary>
	public  int startLevel;
	
	
	public void readFromBytes (BinaryReader br) {
		id = br.ReadInt32();
		coordinate = br.ReadInt32();
		dialog = br.ReadInt32();
		dialog_complete = br.ReadInt32();
		documents = br.ReadInt32();
		documents_complete = br.ReadInt32();
		title = br.ReadInt32();
		title_complete = br.ReadInt32();
		map = br.ReadInt32();
		maxLevel = br.ReadInt32();
		startLevel = br.ReadInt32();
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
