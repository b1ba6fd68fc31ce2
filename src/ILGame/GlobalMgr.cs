/*
 * Holds static shortcuts to the game's shared managers and models, and in Destroy tears down the
 * player-facing models, resetting StoreModel instead of destroying it.
 */
using GameStone;
using BrinoVex;

namespace ILGame
{
    class GlobalMgr : HotSingleton<GlobalMgr>
    {
        #region System Model

        /// <summary>
        /// These references are fetched once, when GlobalMgr's static fields are first initialized.
        /// Destroy does not reassign them, so afterwards they still point at the same instances.
        /// </summary>
        public static PlayerMgr playerMgr = XSingleton<PlayerMgr>.Singleton;
        public static GameStone.SceneMgr sceneMgr = XSingleton<GameStone.SceneMgr>.Singleton;
        public static BattleMgr battleMgr = XSingleton<BattleMgr>.Singleton;
        public static ThingMgr thingMgr = HotSingleton<ThingMgr>.Ins;
        public static ProxyMgr proxyMgr = HotSingleton<ProxyMgr>.Ins;
        public static SettingModel settingModel = HotSingleton<SettingModel>.Ins;
        public static PlayerModel playerModel = HotSingleton<PlayerModel>.Ins;
        public static ThingModel thingModel = HotSingleton<ThingModel>.Ins;
        public static TaskModel taskModel = HotSingleton<TaskModel>.Ins;

        #endregion


        public override void Destroy()
        {
            // The four static models are destroyed through ?., so a null field is skipped. The
            // remaining models are fetched through Ins at call time.
            settingModel?.Destroy();
            playerModel?.Destroy();
            thingModel?.Destroy();
            taskModel?.Destroy();

            //释放纯新写的
            HotSingleton<RedDotManager>.Ins.Destroy();
            HotSingleton<BagModel>.Ins.Destroy();
            HotSingleton<PetModel>.Ins.Destroy();
            HotSingleton<TeamModel>.Ins.Destroy();
            HotSingleton<ActivityModel>.Ins.Destroy();
            HotSingleton<ChatModel>.Ins.Destroy();
            HotSingleton<FamilyMoedl>.Ins.Destroy();
            HotSingleton<RankingModel>.Ins.Destroy();
            HotSingleton<StallModel>.Ins.Destroy();
            HotSingleton<WelfareModel>.Ins.Destroy();
            HotSingleton<ArenaModel>.Ins.Destroy();
            HotSingleton<AccountModel>.Ins.Destroy();
            // StoreModel is reset through ResetIns rather than having Destroy called on its
            // instance.
            HotSingleton<StoreModel>.ResetIns();
            HotSingleton<PartnerModel>.Ins.Destroy();
            HotSingleton<GuideModel>.Ins.Destroy();
            HotSingleton<SpriteGuideModel>.Ins.Destroy();
            HotSingleton<AuctionModel>.Ins.Destroy();
            HotSingleton<MailModel>.Ins.Destroy();
            HotSingleton<WorldBossModel>.Ins.Destroy();
            HotSingleton<TestGMModel>.Ins.Destroy();
            HotSingleton<SocialModel>.Ins.Destroy();
        }
        protected override void Init()
        {
        }
    }
}
