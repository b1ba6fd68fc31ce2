using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物天赋技能等级
/// </summary>
public class ConfigPetTalentSkillLevelVO  : ConfigVOBase
{
		
	/// <summary>
	/// ID
	/// </summary>
	public  int ID;
		
	/// <summary>
	/// 宠物天赋技能颜色
	/// </summary>
	public  int skillQuality;
		
	/// <summary>
	/// 技能等级
	/// </summary>
	public  int level;
		
	/// <summary>
	/// 技能熟练度
	/// </summary>
	public  int exp;
		
	/// <summary>
	/// 技能升级消耗
	/// </summary>
	public List<List<int>> consume = null;
		
	/// <summary>
	/// 符文加成
	/// </summary>
	public  int addExp;
		
	/// <summary>
	/// 额外符文加成
	/// </summary>
	public List<List<int>> extraAddExp = null;
	
	
	public void readFromBytes (BinaryReader br) {
		ID = br.ReadInt32();
		skillQuality = br.ReadInt32();
		level = br.ReadInt32();
		exp = br.ReadInt32();
		{
			var count = br.ReadInt16();
			consume = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				consume.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		addExp = br.ReadInt32();
		{
			var count = br.ReadInt16();
			extraAddExp = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				extraAddExp.Add(v0);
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
