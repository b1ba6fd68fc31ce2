using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物谱录升级
/// </summary>
public class ConfigPetSpectrumUpVO  : ConfigVOBase
{
		
	/// <summary>
	/// ID
	/// </summary>
	public  int id;
		
	/// <summary>
	/// 宠物谱录ID
	/// </summary>
	public  int PetSpectrumID;
		
	/// <summary>
	/// 阶位
	/// </summary>
	public  int Grade;
		
	/// <summary>
	/// 层数
	/// </summary>
	public  int NestGrade;
		
	/// <summary>
	/// 需要经验
	/// </summary>
	public  int NeedEXP;
		
	/// <summary>
	/// 阶位奖励数组
	/// </summary>
	public List<List<int>> AwardPro = null;
	
	
	public void readFromBytes (BinaryReader br) {
		id = br.ReadInt32();
		PetSpectrumID = br.ReadInt32();
		Grade = br.ReadInt32();
		NestGrade = br.ReadInt32();
		NeedEXP = br.ReadInt32();
		{
			var count = br.ReadInt16();
			AwardPro = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				AwardPro.Add(v0);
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
