using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 马灯下的采集
/// </summary>
public class ConfigPlayGemstoneVO  : ConfigVOBase
{
		
	/// <summary>
	/// 常量值ID
	/// </summary>
	public  int ID;
		
	/// <summary>
	/// 宝石奖励
	/// </summary>
	public List<List<int>> randomReward = null;
		
	/// <summary>
	/// 宝石出现概率(万分比)
	/// </summary>
	public  int probability;
	
	
	public void readFromBytes (BinaryReader br) {
		ID = br.ReadInt32();
		{
			var count = br.ReadInt16();
			randomReward = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				randomReward.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		probability = br.ReadInt32();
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
