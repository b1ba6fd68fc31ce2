using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物试炼奖励
/// </summary>
public class ConfigPetTestRewardVO  : ConfigVOBase
{
		
	/// <summary>
	/// ID
	/// </summary>
	public  int ID;
		
	/// <summary>
	/// 类型（1金币 2零钱）
	/// </summary>
	public  int type;
		
	/// <summary>
	/// 层数
	/// </summary>
	public  int numberLayers;
		
	/// <summary>
	/// 试炼奖励
	/// </summary>
	public List<List<int>> Reward = null;
	
	
	public void readFromBytes (BinaryReader br) {
		ID = br.ReadInt32();
		type = br.ReadInt32();
		numberLayers = br.ReadInt32();
		{
			var count = br.ReadInt16();
			Reward = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				Reward.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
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
