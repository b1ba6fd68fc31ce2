namespace ILGame
{
    /// <summary>
    /// 副本类型
    /// </summary>
    public enum DungeonType
    {
        /// <summary>
        /// 爬塔
        /// </summary>
        Tower = 0,

        /// <summary>
        /// 勇者大陆
        /// </summary>
        BraveLand = 1,

        /// <summary>
        /// 宠物修炼
        /// </summary>
        PracticeCopy = 2,

        /// <summary>
        /// 冲击要塞
        /// </summary>
        ImpactFort = 3,

        /// <summary>
        /// 家族Boss
        /// </summary>
        FamilyBoss = 4,

        /// <summary>
        /// 宠物性格
        /// </summary>
        PetNature = 5,

        /// <summary>
        /// 爬塔Boss结算 (the tower's own result, opened with Tower)
        /// </summary>
        towerBoss = Tower
    }
}
