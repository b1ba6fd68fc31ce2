using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物天赋技能属性
/// </summary>
public class ConfigPetTalentSkillAttrVO  : ConfigVOBase
{
		
	/// <summary>
	/// id
	/// </summary>
	public  int ID;
		
	/// <summary>
	/// 天赋ID
	/// </summary>
	public  int skillId;
		
	/// <summary>
	/// 等级
	/// </summary>
	public  int level;
		
	/// <summary>
	/// 品质
	/// </summary>
	public  int quality;
		
	/// <summary>
	/// 触发概率(万分比)
	/// </summary>
	public  int triggerFloat;
		
	/// <summary>
	/// 获取概率
	/// </summary>
	public List<List<int>> extract = null;
		
	/// <summary>
	/// 主动技能描述参数数据0
	/// </summary>
	public  string parametersForFrontend0;
		
	/// <summary>
	/// 主动技能描述参数数据1
	/// </summary>
	public  string parametersForFrontend1;
		
	/// <summary>
	/// 主动技能描述参数数据2
	/// </summary>
	public  string parametersForFrontend2;
		
	/// <summary>
	/// 主动技能描述参数数据3
	/// </summary>
	public  string parametersForFrontend3;
		
	/// <summary>
	/// 主动技能描述参数数据4
	/// </summary>
	public  string parametersForFrontend4;
		
	/// <summary>
	/// 被动技能描述参数数据0
	/// </summary>
	public  string activeParametersForFrontend0;
		
	/// <summary>
	/// 被动技能描述参数数据1
	/// </summary>
	public  string activeParametersForFrontend1;
		
	/// <summary>
	/// 被动技能描述参数数据2
	/// </summary>
	public  string activeParametersForFrontend2;
		
	/// <summary>
	/// 被动技能描述参数数据3
	/// </summary>
	public  string activeParametersForFrontend3;
	
	
	public void readFromBytes (BinaryReader br) {
		ID = br.ReadInt32();
		skillId = br.ReadInt32();
		level = br.ReadInt32();
		quality = br.ReadInt32();
		triggerFloat = br.ReadInt32();
		{
			var count = br.ReadInt16();
			extract = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				extract.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			parametersForFrontend0 = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			parametersForFrontend1 = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			parametersForFrontend2 = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			parametersForFrontend3 = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			parametersForFrontend4 = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			activeParametersForFrontend0 = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			activeParametersForFrontend1 = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			activeParametersForFrontend2 = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			activeParametersForFrontend3 = System.Text.Encoding.UTF8.GetString(b);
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
