namespace ILGame
{
    /// <summary>
    /// 幻兽抑制表 类
    /// </summary>
    public class ConfigFamilyPetAllocateVO {
    
      /// <summary>
      /// 折扣
      /// </summary>
      public static readonly int discount = 80;
    
      /// <summary>
      /// 食物容量
      /// </summary>
      public static readonly int feedingTimes = 3;
    
      /// <summary>
      /// 食物容量
      /// </summary>
      public static readonly int feedingTimesFed = 3;
    
      /// <summary>
      /// 食物容量
      /// </summary>
      public static readonly int petCategories = 4;
    
      /// <summary>
      /// 联系激活倒计时
      /// </summary>
      public static readonly int LinkActivationCountdown = 600;
    
      /// <summary>
      /// 幻兽分类倒计时
      /// </summary>
      public static readonly int petCategoriesCountdown = 7200;
    
      /// <summary>
      /// 家族驻守人数
      /// </summary>
      public static readonly int[ , ] occupationQuantity = { { 0, 3 }, { 1, 4 }, { 2, 5 }, { 3, 6 }, { 4, 7 } };
    
      /// <summary>
      /// 当 A 助手驻守时，可抵抗其他家族侵扰的次数为
      /// </summary>
      public static readonly int[ , ] IncreaseResistance = { { 1071, 250 } };
    
      /// <summary>
      /// 每次幻兽累计喂食满3个之后随机显示的语言
      /// </summary>
      public static readonly int[ ] RandomLanguage = { 72064, 72065, 72066, 72067, 72068 };
    
      /// <summary>
      /// 幻兽喂食满3本的提示
      /// </summary>
      public static readonly int FeedingInformation1 = 72069;
    
      /// <summary>
      /// 幻兽喂食满3本的提示
      /// </summary>
      public static readonly int FeedingInformation2 = 72070;
    
      /// <summary>
      /// 幻兽喂食满3本的提示
      /// </summary>
      public static readonly int FeedingInformation3 = 72071;
    
      /// <summary>
      /// 每天可新增的仙缘上限
      /// </summary>
      public static readonly int FeedingInformationMax = 50;
    
      /// <summary>
      /// 泰拉之井每10分可换取0.1仙缘值
      /// </summary>
      public static readonly int[ , ] HamletPoints = { { 400531, 1 } };
    
      /// <summary>
      /// 泰拉之井每10分可换取0.1仙缘值
      /// </summary>
      public static readonly int[ , ] BrawlPKPoints = { { 400531, 1 } };
    
      /// <summary>
      /// 获得仙缘值提示
      /// </summary>
      public static readonly int HamletPointsInformation = 72076;
    
      /// <summary>
      /// 获得仙缘值提示
      /// </summary>
      public static readonly int BrawlPKPointsInformation = 72077;
    }
}
