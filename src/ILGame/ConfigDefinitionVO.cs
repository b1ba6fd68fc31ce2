using Zero;
namespace ILGame{
	using Sirenix.OdinInspector;


	[ZeroHotConfig("Game/ConfigDefinition", "data/ConfigDefinition.json")]
	[HideLabel]
	public class ConfigDefinitionVO
	{
		/// <summary>
		/// Instances hold no data; every id is static.
		/// </summary>
		public ConfigDefinitionVO(){
		}

		/// <summary>
		///体力
		/// </summary>
		public static readonly int vit=1; 
		/// <summary>
		///力量
		/// </summary>
		public static readonly int str=2; 
		/// <summary>
		///体质
		/// </summary>
		public static readonly int tgh=3; 
		/// <summary>
		///敏捷
		/// </summary>
		public static readonly int dex=4; 
		/// <summary>
		///地
		/// </summary>
		public static readonly int earth=5; 
		/// <summary>
		///水
		/// </summary>
		public static readonly int water=6; 
		/// <summary>
		///火
		/// </summary>
		public static readonly int fire=7; 
		/// <summary>
		///风
		/// </summary>
		public static readonly int wind=8; 
		/// <summary>
		///生命上限
		/// </summary>
		public static readonly int maxHp=9; 
		/// <summary>
		///生命值
		/// </summary>
		public static readonly int hp=10; 
		/// <summary>
		///魔力上限
		/// </summary>
		public static readonly int maxMp=11; 
		/// <summary>
		///魔力值
		/// </summary>
		public static readonly int mp=12; 
		/// <summary>
		///攻击
		/// </summary>
		public static readonly int attack=13; 
		/// <summary>
		///攻击百分比加成
		/// </summary>
		public static readonly int attackRatio=14; 
		/// <summary>
		///防御
		/// </summary>
		public static readonly int def=15; 
		/// <summary>
		///防御百分比加成
		/// </summary>
		public static readonly int defRatio=16; 
		/// <summary>
		///速度
		/// </summary>
		public static readonly int quick=17; 
		/// <summary>
		///速度百分比加成
		/// </summary>
		public static readonly int quickRatio=18; 
		/// <summary>
		///魅力
		/// </summary>
		public static readonly int charm=19; 
		/// <summary>
		///运气
		/// </summary>
		public static readonly int luck=20; 
		/// <summary>
		///生命上限百分比
		/// </summary>
		public static readonly int maxHpRatio=21; 
		/// <summary>
		///回合开始补蓝(点)
		/// </summary>
		public static readonly int MagicSpeed=22; 
		/// <summary>
		///使用道具补血(点)
		/// </summary>
		public static readonly int ItemSpeed=23; 
		/// <summary>
		///物理攻击加血(点)
		/// </summary>
		public static readonly int AttackSpeed=24; 
		/// <summary>
		///物理被攻击减血(点)
		/// </summary>
		public static readonly int LossBloodration=25; 
		/// <summary>
		///生命上限百分比(万分比)
		/// </summary>
		public static readonly int hpRatio=26; 
		/// <summary>
		///生命池
		/// </summary>
		public static readonly int hpPool=27; 
		/// <summary>
		///魔力池
		/// </summary>
		public static readonly int mpPool=28; 
		/// <summary>
		///伤害加成
		/// </summary>
		public static readonly int hurtRatio=201; 
		/// <summary>
		///承伤减免
		/// </summary>
		public static readonly int hurtDefRatio=202; 
		/// <summary>
		///额外伤害加值
		/// </summary>
		public static readonly int hurtValue=203; 
		/// <summary>
		///额外减伤值
		/// </summary>
		public static readonly int hurtDefValue=204; 
		/// <summary>
		///闪避值
		/// </summary>
		public static readonly int dodge=205; 
		/// <summary>
		///目标闪避值
		/// </summary>
		public static readonly int dodge_target=206; 
		/// <summary>
		///命中值
		/// </summary>
		public static readonly int hitRight=207; 
		/// <summary>
		///物理反击几率
		/// </summary>
		public static readonly int counter=209; 
		/// <summary>
		///暴击几率
		/// </summary>
		public static readonly int crit=211; 
		/// <summary>
		///防御纯伤值的额外额值
		/// </summary>
		public static readonly int mpCostDefRatio=214; 
		/// <summary>
		///克制属性加成
		/// </summary>
		public static readonly int restraintHurtRation=215; 
		/// <summary>
		///程度-飞行
		/// </summary>
		public static readonly int fly=216; 
		/// <summary>
		///程度-漂浮
		/// </summary>
		public static readonly int flyDef=217; 
		/// <summary>
		///火攻击加成
		/// </summary>
		public static readonly int hurtRatio4StatusAll=218; 
		/// <summary>
		///土
		/// </summary>
		public static readonly int earth_field=221; 
		/// <summary>
		///水
		/// </summary>
		public static readonly int water_field=222; 
		/// <summary>
		///火
		/// </summary>
		public static readonly int fire_field=223; 
		/// <summary>
		///风
		/// </summary>
		public static readonly int wind_field=224; 
		/// <summary>
		///玛烈菲雅的体力
		/// </summary>
		public static readonly int vitalOfMaleifeiya=225; 
		/// <summary>
		///玛烈菲雅的力量
		/// </summary>
		public static readonly int strOfMaleifeiya=226; 
		/// <summary>
		///玛烈菲雅的精神
		/// </summary>
		public static readonly int tghOfMaleifeiya=227; 
		/// <summary>
		///玛烈菲雅的速度
		/// </summary>
		public static readonly int dexOfMaleifeiya=228; 
		/// <summary>
		///看护
		/// </summary>
		public static readonly int loyal=229; 
		/// <summary>
		///精灵直属
		/// </summary>
		public static readonly int LightElves=230; 
		/// <summary>
		///黑暗精灵直属
		/// </summary>
		public static readonly int DarkElf=231; 
		/// <summary>
		///程度-飞行
		/// </summary>
		public static readonly int flyRatio=232; 
		/// <summary>
		///地属性承伤万分比
		/// </summary>
		public static readonly int earth_reduction=233; 
		/// <summary>
		///水属性承伤万分比
		/// </summary>
		public static readonly int water_reduction=234; 
		/// <summary>
		///火属性承伤万分比
		/// </summary>
		public static readonly int fire_reduction=235; 
		/// <summary>
		///风属性承伤万分比
		/// </summary>
		public static readonly int wind_reduction=236; 
		/// <summary>
		///综合命中属性
		/// </summary>
		public static readonly int hitRightMaxAdd=237; 
		/// <summary>
		///综合闪避属性
		/// </summary>
		public static readonly int dodgeMaxAdd=238; 
		/// <summary>
		///火减伤抗性(万分比)
		/// </summary>
		public static readonly int hurtRatio4StatusAllReduce=239; 
		/// <summary>
		///暴击伤害
		/// </summary>
		public static readonly int critHurt=240; 
		/// <summary>
		///反击伤害
		/// </summary>
		public static readonly int counterHurt=241; 
		/// <summary>
		///物理伤害
		/// </summary>
		public static readonly int batterHurt=242; 
		/// <summary>
		///土增幅减少
		/// </summary>
		public static readonly int EarthFieldPowReduce=243; 
		/// <summary>
		///水增幅减少
		/// </summary>
		public static readonly int WaterFieldPowReduce=244; 
		/// <summary>
		///火增幅减少
		/// </summary>
		public static readonly int FireFieldPowReduce=245; 
		/// <summary>
		///风增幅减少
		/// </summary>
		public static readonly int WindFieldPowReduce=246; 
		/// <summary>
		///元素伤害减免
		/// </summary>
		public static readonly int element_reduction=247; 
		/// <summary>
		///合击伤害(万分比)
		/// </summary>
		public static readonly int jointAttackHurtRateReduce=248; 
		/// <summary>
		///麻痹减免闪避(万分比)
		/// </summary>
		public static readonly int ArtifactParalysisReductionDodge=301; 
		/// <summary>
		///睡眠增加受伤(万分比)
		/// </summary>
		public static readonly int ArtifactSleepIncreaseHurtRate=302; 
		/// <summary>
		///石化减免防御(万分比)
		/// </summary>
		public static readonly int ArtifactStoneReductionDefRate=303; 
		/// <summary>
		///麻痹增加受伤(万分比)
		/// </summary>
		public static readonly int ArtifactParalysisIncreaseHurtRate=304; 
		/// <summary>
		///中毒增加受伤(万分比)
		/// </summary>
		public static readonly int ArtifactPoisonIncreaseHurtRate=305; 
		/// <summary>
		///酒醉减免命中(万分比)
		/// </summary>
		public static readonly int ArtifactDrunkReductionHitRight=306; 
		/// <summary>
		///增加天青水之精灵的加速概率(万分比)
		/// </summary>
		public static readonly int ArtifactMoistElfRate=307; 
		/// <summary>
		///增加春光治愈之精灵的加速概率(万分比)
		/// </summary>
		public static readonly int ArtifactCureElfRate=308; 
		/// <summary>
		///增加月光霓裳之精灵的加速概率(万分比)
		/// </summary>
		public static readonly int ArtifactGraceElfRate=309; 
		/// <summary>
		///增加云彩烂漫之精灵的加速概率(万分比)
		/// </summary>
		public static readonly int ArtifactSpringElfRate=310; 
		/// <summary>
		///增加合体技造成的伤害(万分比)
		/// </summary>
		public static readonly int ArtifactJointAttackHurtRate=311; 
		/// <summary>
		///忽视中毒(万分比)
		/// </summary>
		public static readonly int ArtifactIgnorePoison=312; 
		/// <summary>
		///忽视石化(万分比)
		/// </summary>
		public static readonly int ArtifactIgnoreStone=313; 
		/// <summary>
		///忽视睡眠(万分比)
		/// </summary>
		public static readonly int ArtifactIgnoreSleep=314; 
		/// <summary>
		///忽视混乱(万分比)
		/// </summary>
		public static readonly int ArtifactIgnoreConfusion=315; 
		/// <summary>
		///忽视酒醉(万分比)
		/// </summary>
		public static readonly int ArtifactIgnoreDrunk=316; 
		/// <summary>
		///忽视麻痹(万分比)
		/// </summary>
		public static readonly int ArtifactIgnoreParalysis=317; 
		/// <summary>
		///反伤伤害比例提升(万分比)
		/// </summary>
		public static readonly int reflectDamageHurtRate=318; 
		/// <summary>
		///PVE造成伤害加成(万分比)
		/// </summary>
		public static readonly int pveDamageHurt=319; 
		/// <summary>
		///中毒
		/// </summary>
		public static readonly int poison=1010; 
		/// <summary>
		///中毒抵消
		/// </summary>
		public static readonly int poisonDef=1011; 
		/// <summary>
		///麻痹
		/// </summary>
		public static readonly int paralysis=1020; 
		/// <summary>
		///麻痹抵消
		/// </summary>
		public static readonly int paralysisDef=1021; 
		/// <summary>
		///睡眠
		/// </summary>
		public static readonly int sleep=1030; 
		/// <summary>
		///睡眠抵消
		/// </summary>
		public static readonly int sleepDef=1031; 
		/// <summary>
		///石化
		/// </summary>
		public static readonly int stone=1040; 
		/// <summary>
		///石化抵消
		/// </summary>
		public static readonly int stoneDef=1041; 
		/// <summary>
		///酒醉
		/// </summary>
		public static readonly int drunk=1050; 
		/// <summary>
		///酒醉抵消
		/// </summary>
		public static readonly int drunkDef=1051; 
		/// <summary>
		///混乱
		/// </summary>
		public static readonly int confusion=1060; 
		/// <summary>
		///混乱抵消
		/// </summary>
		public static readonly int confusionDef=1061; 
		/// <summary>
		///全部异常状态抵消
		/// </summary>
		public static readonly int allDef=1071; 
		/// <summary>
		///全部异常状态攻击
		/// </summary>
		public static readonly int allshot=1072; 
		/// <summary>
		///反弹伤害比例
		/// </summary>
		public static readonly int ReflectDamageRate=1080; 
		/// <summary>
		///物理伤害提升
		/// </summary>
		public static readonly int BatterRate=1090; 
		/// <summary>
		///沉默
		/// </summary>
		public static readonly int silence=1100; 
		/// <summary>
		///沉默抵消
		/// </summary>
		public static readonly int silenceDef=1101; 
		/// <summary>
		///忽视毒系异常(万分比)
		/// </summary>
		public static readonly int IgnorePoisonDef=1110; 
		/// <summary>
		///忽视麻痹(万分比)
		/// </summary>
		public static readonly int IgnoreParalysisDef=1111; 
		/// <summary>
		///忽视睡眠(万分比)
		/// </summary>
		public static readonly int IgnoreSleepDef=1112; 
		/// <summary>
		///忽视石化(万分比)
		/// </summary>
		public static readonly int IgnoreStoneDef=1113; 
		/// <summary>
		///忽视酒醉(万分比)
		/// </summary>
		public static readonly int IgnoreDrunkDef=1114; 
		/// <summary>
		///忽视困惑(万分比)
		/// </summary>
		public static readonly int IgnoreConfusionDef=1115; 
		/// <summary>
		///忽视全部异常状态(万分比)
		/// </summary>
		public static readonly int IgnoreAllDef=1116; 
		/// <summary>
		///治疗加成
		/// </summary>
		public static readonly int healingAmount=1117; 
		/// <summary>
		///遭受暴击增伤比例
		/// </summary>
		public static readonly int BeCrit=1118; 
		/// <summary>
		///火攻击羽毛风暴爆发目标概率【万分比】
		/// </summary>
		public static readonly int FireFeatherStormSplashProb=1119; 
		/// <summary>
		///生命上限【固定值】
		/// </summary>
		public static readonly int HpShield=1120; 
		/// <summary>
		///临时生命上限【固定值】
		/// </summary>
		public static readonly int TempMaxHp=1121; 
		/// <summary>
		///灼烧目标受击伤害增益【万分比】
		/// </summary>
		public static readonly int hurtRatioOnAttackBurnTarget=1122; 
		/// <summary>
		///战斗速度提升【万分比】
		/// </summary>
		public static readonly int CombatSpeedRatio=1124; 
		/// <summary>
		///火攻击羽毛风暴爆发目标数量增加
		/// </summary>
		public static readonly int FireFeatherStormSplashTarget=1125; 
		/// <summary>
		///伤势加重【万分比】
		/// </summary>
		public static readonly int injuryHasWorsened=1126; 
		/// <summary>
		///受到反击命中率【万分比】
		/// </summary>
		public static readonly int counterHitRight=1127; 
		/// <summary>
		///石化抵消几率
		/// </summary>
		public static readonly int ResistStoneChance=1128; 
		/// <summary>
		///睡眠抵消几率
		/// </summary>
		public static readonly int ResistSleepChance=1129; 
		/// <summary>
		///混乱抵消几率
		/// </summary>
		public static readonly int ResistConfusionChance=1130; 
		/// <summary>
		///免疫非直接伤害几率
		/// </summary>
		public static readonly int ImmuneNotDirectDamageChance=1131; 
		/// <summary>
		///反控抵消几率
		/// </summary>
		public static readonly int ResistCCChance=1132; 
		/// <summary>
		///钻石（不可售卖）
		/// </summary>
		public static readonly int diamond=400001; 
		/// <summary>
		///钻石（可售卖）
		/// </summary>
		public static readonly int diamond_bind=400011; 
		/// <summary>
		///探索券
		/// </summary>
		public static readonly int ticket=400051; 
		/// <summary>
		///点数
		/// </summary>
		public static readonly int point=400071; 
		/// <summary>
		///石币
		/// </summary>
		public static readonly int stone_coin=400101; 
		/// <summary>
		///声望
		/// </summary>
		public static readonly int reputation=400201; 
		/// <summary>
		///权势
		/// </summary>
		public static readonly int power=400301; 
		/// <summary>
		///金钱
		/// </summary>
		public static readonly int money=400401; 
		/// <summary>
		///兵团资金
		/// </summary>
		public static readonly int clanMoney=400501; 
		/// <summary>
		///兵团功勋
		/// </summary>
		public static readonly int clanReputation=400511; 
		/// <summary>
		///兵团战力
		/// </summary>
		public static readonly int clanPower=400521; 
		/// <summary>
		///零食
		/// </summary>
		public static readonly int clanSnack=400531; 
		/// <summary>
		///积分
		/// </summary>
		public static readonly int shop_jifeng=400601; 
		/// <summary>
		///勋章
		/// </summary>
		public static readonly int rifle_point=400701; 
		/// <summary>
		///勇士币
		/// </summary>
		public static readonly int shell=400801; 
		/// <summary>
		///精灵碎片
		/// </summary>
		public static readonly int petBindPoint=400911; 
		/// <summary>
		///强化石
		/// </summary>
		public static readonly int petProperPoint=400921; 
		/// <summary>
		///经验
		/// </summary>
		public static readonly int exp=490101; 
		/// <summary>
		///自由点
		/// </summary>
		public static readonly int freepoint=401021; 
		/// <summary>
		///图鉴记录点
		/// </summary>
		public static readonly int CollectionPoint=402001; 
		/// <summary>
		///宝具记录点
		/// </summary>
		public static readonly int SpecialCollectionPoint=402011; 
		/// <summary>
		///战力积分
		/// </summary>
		public static readonly int ZhanLiPoints=403001; 
		/// <summary>
		///自由探索道具
		/// </summary>
		public static readonly int PlayAroundKey=402031; 
		/// <summary>
		///转盘
		/// </summary>
		public static readonly int RotatePrizePoint=400901; 
		/// <summary>
		///新兵任务积分
		/// </summary>
		public static readonly int NoviceMissionPoint=480001; 
		/// <summary>
		///主公任务积分
		/// </summary>
		public static readonly int AdvanceMissionPoint=480011; 
		/// <summary>
		///转盘活动
		/// </summary>
		public static readonly int CarnivalLotteryPoint=400931; 
		/// <summary>
		///战令兑换
		/// </summary>
		public static readonly int EquipPrizePoint=400941; 
		/// <summary>
		///是否生成炸弹怪【1开 0关】
		/// </summary>
		public static readonly int enemy_by=32762; 
		/// <summary>
		///是否移动触发遇敌【1开 0关】
		/// </summary>
		public static readonly int move_encount=32763; 
		/// <summary>
		///是否触发捕获环节【1开 0关】
		/// </summary>
		public static readonly int Capture=32764; 
		/// <summary>
		///点一次遇敌必员
		/// </summary>
		public static readonly int debugPetByRate=32765; 
		/// <summary>
		///连击【0关闭 1开启】
		/// </summary>
		public static readonly int combo=32766; 
		/// <summary>
		///拉人概率生效【10000生效】
		/// </summary>
		public static readonly int abductRatio=32767; 
		/// <summary>
		///拉人概率减低【10000生效】
		/// </summary>
		public static readonly int abductDefRatio=32768; 
		/// <summary>
		///经验倍率
		/// </summary>
		public static readonly int multipleExpValue=32769; 
		/// <summary>
		///附加经验
		/// </summary>
		public static readonly int addExpValue=32770; 
		/// <summary>
		///精灵经验倍率
		/// </summary>
		public static readonly int multiplePetExpValue=32771; 
		/// <summary>
		///精灵附加经验
		/// </summary>
		public static readonly int addPetExpValue=32772; 
		/// <summary>
		///角色经验值
		/// </summary>
		public static readonly int roleExpValue=32773; 
		/// <summary>
		///初次遇敌的等级
		/// </summary>
		public static readonly int encount1Level=32774; 
		/// <summary>
		///是否取消遇敌
		/// </summary>
		public static readonly int noEnemy=32775; 
		/// <summary>
		///战斗快节奏
		/// </summary>
		public static readonly int batter=32776; 
		/// <summary>
		///手柄水平摆放
		/// </summary>
		public static readonly int horizontally=32777; 
		/// <summary>
		///图集分散摆放
		/// </summary>
		public static readonly int split=32778; 
		/// <summary>
		///战令积分
		/// </summary>
		public static readonly int WarOrder=402021; 
		/// <summary>
		///荣誉积分
		/// </summary>
		public static readonly int RongYu=404001; 
		/// <summary>
		///1队战力
		/// </summary>
		public static readonly int CombatPower1=1197; 
		/// <summary>
		///2队战力
		/// </summary>
		public static readonly int CombatPower2=1198; 
		/// <summary>
		///3队战力
		/// </summary>
		public static readonly int CombatPower3=1199; 
	}
}
