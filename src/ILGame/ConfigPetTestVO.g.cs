using System.IO;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物试炼塔
/// </summary>
public class ConfigPetTestVO  : ConfigVOBase
{
		
	/// <summary>
	/// 层数ID
	/// </summary>
	public  int ID;
		
	/// <summary>
	/// 试炼层数
	/// </summary>
	public  int nextLayer;
		
	/// <summary>
	/// 下一层层数坐标
	/// </summary>
	public  int floorLocation;
	
	
	public void readFromBytes (BinaryReader br) {
		ID = br.ReadInt32();
		nextLayer = br.ReadInt32();
		floorLocation = br.ReadInt32();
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
