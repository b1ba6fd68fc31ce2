using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物天赋技能
/// </summary>
public class ConfigPetTalentSkillVO  : ConfigVOBase
{
		
	/// <summary>
	/// ID
	/// </summary>
	public  int ID;
		
	/// <summary>
	/// 天赋名称
	/// </summary>
	public  int name;
		
	/// <summary>
	/// 本系技能ID（被学习）
	/// </summary>
	public  int beLearned;
		
	/// <summary>
	/// 共享技能ID（a=x*种族）
	/// </summary>
	public  int beShare;
		
	/// <summary>
	/// 技能类型（1主动 2辅助 3被动）
	/// </summary>
	public  int petSkilltype;
		
	/// <summary>
	/// 作用对象（0指自己 1队友 2敌人）
	/// </summary>
	public  int target;
		
	/// <summary>
	/// 释放效果（前端表现）
	/// </summary>
	public  int releaseAni;
		
	/// <summary>
	/// 技能动画
	/// </summary>
	public  int animation;
		
	/// <summary>
	/// 动画位置
	/// </summary>
	public  int animationPos;
		
	/// <summary>
	/// 技能颜色
	/// </summary>
	public  int petSkillQuality;
		
	/// <summary>
	/// 技能图标
	/// </summary>
	public  string icon;
		
	/// <summary>
	/// 主动技能描述（{0}资质值{1}资质值）
	/// </summary>
	public  int activeText;
		
	/// <summary>
	/// 被动技能描述（{0}资质值{1}资质值）
	/// </summary>
	public  int text;
		
	/// <summary>
	/// 主动技能描述（备选）
	/// </summary>
	public  int activeTextMax;
		
	/// <summary>
	/// 被动技能描述（备选）
	/// </summary>
	public  int textMax;
		
	/// <summary>
	/// 描述天赋对比说明字段
	/// </summary>
	public  int compareMax;
		
	/// <summary>
	/// 技能动画资源
	/// </summary>
	public  string effectSrc;
		
	/// <summary>
	/// 技能互斥tag
	/// </summary>
	public List<int> limitTag = null;
		
	/// <summary>
	/// 排除技能
	/// </summary>
	public List<int> excludeSkill = null;
		
	/// <summary>
	/// 灵慧符获取价格
	/// </summary>
	public List<List<int>> price_1 = null;
		
	/// <summary>
	/// 解读方式
	/// </summary>
	public  int readType;
	
	
	public void readFromBytes (BinaryReader br) {
		ID = br.ReadInt32();
		name = br.ReadInt32();
		beLearned = br.ReadInt32();
		beShare = br.ReadInt32();
		petSkilltype = br.ReadInt32();
		target = br.ReadInt32();
		releaseAni = br.ReadInt32();
		animation = br.ReadInt32();
		animationPos = br.ReadInt32();
		petSkillQuality = br.ReadInt32();
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			icon = System.Text.Encoding.UTF8.GetString(b);
		}
		activeText = br.ReadInt32();
		text = br.ReadInt32();
		activeTextMax = br.ReadInt32();
		textMax = br.ReadInt32();
		compareMax = br.ReadInt32();
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			effectSrc = System.Text.Encoding.UTF8.GetString(b);
		}
		{
			var count = br.ReadInt16();
			limitTag = new List<int>();
			for (int i = 0; i < count; i++) {
				var value = br.ReadInt32();
				limitTag.Add(value);
			}
		}
		{
			var count = br.ReadInt16();
			excludeSkill = new List<int>();
			for (int i = 0; i < count; i++) {
				var value = br.ReadInt32();
				excludeSkill.Add(value);
			}
		}
		{
			var count = br.ReadInt16();
			price_1 = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				price_1.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		readType = br.ReadInt32();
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
