using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物种族
/// </summary>
public class ConfigPetTypeVO  : ConfigVOBase
{
		
	/// <summary>
	/// id
	/// </summary>
	public  int id;
		
	/// <summary>
	/// 宠物名称
	/// </summary>
	public  int name;
		
	/// <summary>
	/// 宠物武器类型（0=未知，1=锤，2=枪战，3=双翅平衡，4=双翅高爆，5=双翅平衡，6=双翅狙击，7=支援爆，8=支援狙，9=支援爆，10=支援狙，11=双剑高爆，12=双剑高爆，13=双剑狙击）
	/// </summary>
	public  int type;
		
	/// <summary>
	/// 宠物主定位（0=未知，1=魔攻，2=物攻，3=均衡）
	/// </summary>
	public  int type1;
		
	/// <summary>
	/// 是否能装备（1=开放，0=不开放，2=不开放）
	/// </summary>
	public  int isOpenEquip;
		
	/// <summary>
	/// 是否显示（1=显示，0=不显示）
	/// </summary>
	public  int isShow;
		
	/// <summary>
	/// 获取途径
	/// </summary>
	public  int acquire;
		
	/// <summary>
	/// 收集交付
	/// </summary>
	public  int collectCommit;
		
	/// <summary>
	/// 载具标签
	/// </summary>
	public  int clickEvent;
		
	/// <summary>
	/// 载具标签
	/// </summary>
	public  int isCatch;
		
	/// <summary>
	/// 敌人基础ID
	/// </summary>
	public  int enemyBaseId;
		
	/// <summary>
	/// 是否上架热销
	/// </summary>
	public  int isHot;
		
	/// <summary>
	/// 宠物简介
	/// </summary>
	public  int petDec;
		
	/// <summary>
	/// 宠物初生成长率区间（第1个参数代表体力初生范围，第2个参数代表体力成长范围，第3个参数代表智力初生范围，第4个参数代表智力成长范围，第5个参数代表耐力初生范围，第6个参数代表耐力成长范围，第7个参数代表力量初生范围，第8个参数代表力量成长范围，第9个参数代表速度初生范围，第10个参数代表速度成长范围，第11个参数代表资质初生范围，第12个参数代表资质成长范围）
	/// </summary>
	public List<List<int>> Initial = null;
		
	/// <summary>
	/// 暴龙宠物初生成长率区间（第1个参数代表体力初生范围，第2个参数代表体力成长范围，第3个参数代表智力初生范围，第4个参数代表智力成长范围，第5个参数代表耐力初生范围，第6个参数代表耐力成长范围，第7个参数代表力量初生范围，第8个参数代表力量成长范围，第9个参数代表速度初生范围，第10个参数代表速度成长范围，第11个参数代表资质初生范围，第12个参数代表资质成长范围）
	/// </summary>
	public List<List<int>> InitialBy = null;
		
	/// <summary>
	/// 宠物满级属性区间（第1个参数代表体力满级范围，第2个参数代表体力满级范围，第3个参数代表智力满级范围，第4个参数代表智力满级范围，第5个参数代表耐力满级范围，第6个参数代表耐力满级范围，第7个参数代表力量满级范围，第8个参数代表力量满级范围，第9个参数代表速度满级范围，第10个参数代表速度满级范围，第11个参数代表资质满级范围，第12个参数代表资质满级范围）
	/// </summary>
	public List<List<int>> FullLevel = null;
		
	/// <summary>
	/// 暴龙宠物满级属性区间（第1个参数代表体力满级范围，第2个参数代表体力满级范围，第3个参数代表智力满级范围，第4个参数代表智力满级范围，第5个参数代表耐力满级范围，第6个参数代表耐力满级范围，第7个参数代表力量满级范围，第8个参数代表力量满级范围，第9个参数代表速度满级范围，第10个参数代表速度满级范围，第11个参数代表资质满级范围，第12个参数代表资质满级范围）
	/// </summary>
	public List<List<int>> FullLevelBy = null;
		
	/// <summary>
	/// 转生宠物初生成长率区间（第1个参数代表体力初生范围，第2个参数代表体力成长范围，第3个参数代表智力初生范围，第4个参数代表智力成长范围，第5个参数代表耐力初生范围，第6个参数代表耐力成长范围，第7个参数代表力量初生范围，第8个参数代表力量成长范围，第9个参数代表速度初生范围，第10个参数代表速度成长范围，第11个参数代表资质初生范围，第12个参数代表资质成长范围）
	/// </summary>
	public List<List<int>> transInitial = null;
		
	/// <summary>
	/// 暴龙转生宠物初生成长率区间（第1个参数代表体力初生范围，第2个参数代表体力成长范围，第3个参数代表智力初生范围，第4个参数代表智力成长范围，第5个参数代表耐力初生范围，第6个参数代表耐力成长范围，第7个参数代表力量初生范围，第8个参数代表力量成长范围，第9个参数代表速度初生范围，第10个参数代表速度成长范围，第11个参数代表资质初生范围，第12个参数代表资质成长范围）
	/// </summary>
	public List<List<int>> transInitialBy = null;
		
	/// <summary>
	/// 转生宠物满级属性区间（第1个参数代表体力满级范围，第2个参数代表体力满级范围，第3个参数代表智力满级范围，第4个参数代表智力满级范围，第5个参数代表耐力满级范围，第6个参数代表耐力满级范围，第7个参数代表力量满级范围，第8个参数代表力量满级范围，第9个参数代表速度满级范围，第10个参数代表速度满级范围，第11个参数代表资质满级范围，第12个参数代表资质满级范围）
	/// </summary>
	public List<List<int>> transFullLevel = null;
		
	/// <summary>
	/// 暴龙转生宠物满级属性区间（第1个参数代表体力满级范围，第2个参数代表体力满级范围，第3个参数代表智力满级范围，第4个参数代表智力满级范围，第5个参数代表耐力满级范围，第6个参数代表耐力满级范围，第7个参数代表力量满级范围，第8个参数代表力量满级范围，第9个参数代表速度满级范围，第10个参数代表速度满级范围，第11个参数代表资质满级范围，第12个参数代表资质满级范围）
	/// </summary>
	public List<List<int>> transFullLevelBy = null;
		
	/// <summary>
	/// 宠物攻防系数（第1个参数代表物攻，第2个参数代表魔攻，第3个参数代表物防，第4个参数代表魔防，第5个参数代表暴击，第6个参数代表命中，第7个参数代表闪避，第8个参数代表HP）
	/// </summary>
	public List<float> growthRate = null;
		
	/// <summary>
	/// 暴龙宠物攻防系数（第1个参数代表物攻，第2个参数代表魔攻，第3个参数代表物防，第4个参数代表魔防，第5个参数代表暴击，第6个参数代表命中，第7个参数代表闪避，第8个参数代表HP）
	/// </summary>
	public List<float> growthRateBy = null;
		
	/// <summary>
	/// 宠物转生的攻防系数（第1个参数代表物攻，第2个参数代表魔攻，第3个参数代表物防，第4个参数代表魔防，第5个参数代表暴击，第6个参数代表命中，第7个参数代表闪避，第8个参数代表HP）
	/// </summary>
	public List<float> transGrowthRate = null;
		
	/// <summary>
	/// 暴龙宠物转生的攻防系数（第1个参数代表物攻，第2个参数代表魔攻，第3个参数代表物防，第4个参数代表魔防，第5个参数代表暴击，第6个参数代表命中，第7个参数代表闪避，第8个参数代表HP）
	/// </summary>
	public List<float> transGrowthRateBy = null;
		
	/// <summary>
	/// 宠物源生的攻防系数（第1个参数代表物攻，第2个参数代表魔攻，第3个参数代表物防，第4个参数代表魔防，第5个参数代表暴击，第6个参数代表命中，第7个参数代表闪避，第8个参数代表HP）
	/// </summary>
	public List<List<int>> GrowthSingleBorn = null;
		
	/// <summary>
	/// 宠物转生的攻防系数（第1个参数代表物攻，第2个参数代表魔攻，第3个参数代表物防，第4个参数代表魔防，第5个参数代表暴击，第6个参数代表命中，第7个参数代表闪避，第8个参数代表HP）
	/// </summary>
	public List<List<int>> GrowthSingleReborn = null;
		
	/// <summary>
	/// 宠物头像
	/// </summary>
	public  string icon_pethead;
		
	/// <summary>
	/// 宠物坐骑ID
	/// </summary>
	public  int PetRideId;
		
	/// <summary>
	/// 宠物图鉴（第1个参数代表品质，第2个参数代表属性加成类型，第3个参数代表属性加成平 百分比）
	/// </summary>
	public  int PetCollection;
		
	/// <summary>
	/// 收集对应宠物条件
	/// </summary>
	public  int submitConditions;
		
	/// <summary>
	/// 收集交付之后升级的等级
	/// </summary>
	public  int collectUpExp;
		
	/// <summary>
	/// 对应变化后的宠物ID
	/// </summary>
	public  int newID;
	
	
	public void readFromBytes (BinaryReader br) {
		id = br.ReadInt32();
		name = br.ReadInt32();
		type = br.ReadInt32();
		type1 = br.ReadInt32();
		isOpenEquip = br.ReadInt32();
		isShow = br.ReadInt32();
		acquire = br.ReadInt32();
		collectCommit = br.ReadInt32();
		clickEvent = br.ReadInt32();
		isCatch = br.ReadInt32();
		enemyBaseId = br.ReadInt32();
		isHot = br.ReadInt32();
		petDec = br.ReadInt32();
		{
			var count = br.ReadInt16();
			Initial = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				Initial.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			InitialBy = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				InitialBy.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			FullLevel = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				FullLevel.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			FullLevelBy = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				FullLevelBy.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			transInitial = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				transInitial.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			transInitialBy = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				transInitialBy.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			transFullLevel = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				transFullLevel.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			transFullLevelBy = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				transFullLevelBy.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			growthRate = new List<float>();
			for (int i = 0; i < count; i++) {
				var value = (float)br.ReadInt32()/10000;
				growthRate.Add(value);
			}
		}
		{
			var count = br.ReadInt16();
			growthRateBy = new List<float>();
			for (int i = 0; i < count; i++) {
				var value = (float)br.ReadInt32()/10000;
				growthRateBy.Add(value);
			}
		}
		{
			var count = br.ReadInt16();
			transGrowthRate = new List<float>();
			for (int i = 0; i < count; i++) {
				var value = (float)br.ReadInt32()/10000;
				transGrowthRate.Add(value);
			}
		}
		{
			var count = br.ReadInt16();
			transGrowthRateBy = new List<float>();
			for (int i = 0; i < count; i++) {
				var value = (float)br.ReadInt32()/10000;
				transGrowthRateBy.Add(value);
			}
		}
		{
			var count = br.ReadInt16();
			GrowthSingleBorn = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				GrowthSingleBorn.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
		{
			var count = br.ReadInt16();
			GrowthSingleReborn = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				GrowthSingleReborn.Add(v0);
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
			icon_pethead = System.Text.Encoding.UTF8.GetString(b);
		}
		PetRideId = br.ReadInt32();
		PetCollection = br.ReadInt32();
		submitConditions = br.ReadInt32();
		collectUpExp = br.ReadInt32();
		newID = br.ReadInt32();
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
