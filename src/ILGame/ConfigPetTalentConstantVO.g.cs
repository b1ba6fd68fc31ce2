using UnityEngine;
namespace ILGame
{
/// <summary>
/// 宠物天赋技能常量表
/// </summary>
public class ConfigPetTalentConstantVO 
{
	
	/// <summary>
	/// 天赋技能-100%绿天赋权重（第1个参数代表品质，第2个参数代表权重）
	/// </summary>
	public static readonly int[,] PetSkillQualityWeight = new int[,]{
		{1, 100},
		{2, 0},
		{3, 0},
		{4, 0},
		{5, 0},
	};
		
	/// <summary>
	/// 天赋技能-45%绿天赋权重（第1个参数代表品质，第2个参数代表权重）
	/// </summary>
	public static readonly int[,] PetSkillQualityWeight1 = new int[,]{
		{1, 67},
		{2, 32},
		{3, 1},
	};
		
	/// <summary>
	/// 天赋技能-40%蓝天赋权重（第1个参数代表品质，第2个参数代表权重）
	/// </summary>
	public static readonly int[,] PetSkillQualityWeight2 = new int[,]{
		{2, 160},
		{3, 39},
		{4, 1},
	};
		
	/// <summary>
	/// 天赋技能-30%紫天赋权重（第1个参数代表品质，第2个参数代表权重）
	/// </summary>
	public static readonly int[,] PetSkillQualityWeight3 = new int[,]{
		{3, 90},
		{4, 10},
	};
		
	/// <summary>
	/// 天赋技能-20%橙天赋权重（第1个参数代表品质，第2个参数代表权重）
	/// </summary>
	public static readonly int[,] PetSkillQualityWeight4 = new int[,]{
		{4, 97},
		{5, 3},
	};
		
	/// <summary>
	/// 灵慧宝典（第1个参数代表品质，第2个参数代表道具ID，第3个参数代表道具数量）
	/// </summary>
	public static readonly int[,] ExtraordinaryBook = new int[,]{
		{2, 6802084, 1},
		{3, 6802094, 1},
		{4, 6802104, 1},
		{5, 6802114, 1},
	};
		
	/// <summary>
	/// 资质宝典-突破宝典（第1个参数代表品质，第2个参数代表道具ID，第3个参数代表道具数量）
	/// </summary>
	public static readonly int[,] QualityBaseBook = new int[,]{
		{2, 6802084, 1},
		{3, 6802094, 1},
		{4, 6802104, 1},
		{5, 6802114, 1},
	};
		
	/// <summary>
	/// 绿色灵慧升级需要资质值
	/// </summary>
	public static readonly int ExtraordinaryCount = 35;
		
	/// <summary>
	/// 资质突破前置技能数量（第1个参数代表品质，第2个参数代表前置技能数量（重复1个、本系2个、全系3个））
	/// </summary>
	public static readonly int[,] QualityUpgradeCount = new int[,]{
		{1, 5},
		{2, 8},
		{3, 15},
	};
		
	/// <summary>
	/// 解锁可掌握天赋格子（第1个参数代表格子值是值，第2个参数代表消耗道具ID，第3个参数代表每天解锁格子值上限，第4个参数代表概率 万分比）
	/// </summary>
	public static readonly int[,] UnlockTheGrids = new int[,]{
		{1, 400001, 1000, 50},
		{2, 400001, 2000, 30},
		{3, 400001, 3000, 10},
	};
		
	/// <summary>
	/// 灵慧传承书消耗的（金币道具ID，银币道具ID，铜钱道具ID）
	/// </summary>
	public static readonly int[,] InheritanceBooks = new int[,]{
		{2, 6802004},
		{3, 6802014},
		{4, 6802024},
		{5, 6802034},
	};
		
	/// <summary>
	/// 技能书学习成功率（万分比）
	/// </summary>
	public static readonly int[,] LearningSuccessRate = new int[,]{
		{2, 50},
		{3, 40},
		{4, 30},
		{5, 20},
	};
	
}


}
