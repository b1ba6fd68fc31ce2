using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物谱录
/// </summary>
public class ConfigPetSpectrumVO  : ConfigVOBase
{
		
	/// <summary>
	/// ID
	/// </summary>
	public  int id;
		
	/// <summary>
	/// 排序
	/// </summary>
	public  int index;
		
	/// <summary>
	/// 套装名字
	/// </summary>
	public  int setName;
		
	/// <summary>
	/// 需要宠物
	/// </summary>
	public List<int> needPet = null;
		
	/// <summary>
	/// 激活奖励数组
	/// </summary>
	public List<List<int>> activateAward = null;
	
	
	public void readFromBytes (BinaryReader br) {
		id = br.ReadInt32();
		index = br.ReadInt32();
		setName = br.ReadInt32();
		{
			var count = br.ReadInt16();
			needPet = new List<int>();
			for (int i = 0; i < count; i++) {
				var value = br.ReadInt32();
				needPet.Add(value);
			}
		}
		{
			var count = br.ReadInt16();
			activateAward = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				activateAward.Add(v0);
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
