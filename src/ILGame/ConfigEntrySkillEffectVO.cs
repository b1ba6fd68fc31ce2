using Sirenix.OdinInspector;

namespace ILGame
{
    /** 花式百战技能表的效果ID */
    public class ConfigEntrySkillEffectVO
    {
		/** 消耗0点气 */
        public static readonly int	Cost0Mp = 1;
		/** 减少%d点气消耗 */
        public static readonly int	CostMpReduce = 2;
		/** 提高%d点治疗效果 */
        public static readonly int	CureAdd = 3;
		/** 提高%d点中毒伤害 */
        public static readonly int	PoisonDamageAdd = 4;
		/** 降低%d点迷乱效果 */
        public static readonly int	ConfusionEffectReduce = 5;
		/** 提高%d点自己方角色有概率自己打自己的几率 */
        public static readonly int	ConfusionAttackSelfSideProbAdd = 6;
		/** 提高%d点反击时产生的伤害 */
        public static readonly int	MirrorReflectDamageAdd = 7;
		/** 降低连击攻击变成普通攻击%d次 */
        public static readonly int	ComboAttackedDamageReduce = 8;
		/** 降低%d点本次连击总几率 */
        public static readonly int	ComboAttackedProbReduce = 9;
		/** 变成%d%连击招式 */
        public static readonly int	ComboProbAdd = 10;
		/** 降低%d点反击时产生的伤害 */
        public static readonly int	MirrorReflectDamageReduce = 11;
		/** 提高%d点防御石化 */
        public static readonly int	StoneDefAdd = 12;
		/** 提高%d点光属性回复的HP */
        public static readonly int	LightHealAdd = 13;
		/** 提高%d点回复MP效果 */
        public static readonly int	MagicDefEffectAdd = 14;
		/** 提高%d点麻痺对魔法回避的影响 */
        public static readonly int	ParalysisEffectAdd = 15;
		/** 提高%d点防御睡眠 */
        public static readonly int	SleepDefAdd = 16;
		/** 提高%d点使其直接醉倒的效果 */
        public static readonly int	DrunkHurtAdd = 17;
		/** 回避麻痺效果 */
        public static readonly int	ParalysisClear = 18;
		/** 对治疗效果使用%d点无效 */
        public static readonly int	AttackHealingReduction = 19;
		/** 对中毒伤害使用%d点无效 */
        public static readonly int	PoisonHealingReduction = 20;
		/** 降低%d点防御石化。 */
        public static readonly int	StoneDefReduce = 21;
		/** 行动后不会马上睡醒。 */
        public static readonly int	UnableWakeup = 22;
		/** 使其致醉倒的效果下降%d% */
        public static readonly int	DrunkHitReduce = 23;
		/** 减少%d点光属性回复量 */
        public static readonly int	AttackLightHealReduce = 24;
		/** 减少%d点回复MP效果 */
        public static readonly int	AttackMagicDefEffectReduce = 25;
		/** 对手无视防御直接攻击自身 */
        public static readonly int	IgnoreGuardFight = 26;
		/** 对HP附加流血伤害。 */
        public static readonly int	AttackBleed = 27;
		/** 伤害%d% */
        public static readonly int	AttackPursuit = 28;
		/** 降低%d%的物防 */
        public static readonly int	AttackGuardBreak = 29;
		/** 伤害值，转换为HP回复 */
        public static readonly int	AttackLifeSteal = 30;
		/** 对方所有（或单体）怪物的属性抗性值加%d%点属性抗性。 */
        public static readonly int	ElementAttrBoost = 31;
		/** 降低%d%属性反击(不会出现负值) */
        public static readonly int	ElementAttrCounterReduce = 32;
		/** 降低%d（%）的飞行闪避侧率 */
        public static readonly int	FlyProbReduce = 33;
    }
    
}
