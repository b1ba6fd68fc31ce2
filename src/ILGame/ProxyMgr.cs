/*
 * Builds, starts and tears down the game's client-side proxies from one singleton. Each proxy is
 * held in a public field. BattleProxy is the exception: it lives in its own Singleton and is only
 * started and stopped from here. Init constructs every proxy first and then calls Init on each, so
 * every constructor has finished before the first proxy's Init runs. Destroy then calls each
 * proxy's Destroy in a fixed order of its own. Adding a proxy takes four edits: a field, a new in
 * Init, an Init call and a Destroy call.
 */
using HiSocket.Common;
using HiSocket.Message;

using ProtoVO;
using Spine;
using UnityEngine;
using UniRx;
using BrinoVex;

using Loglv = HiSocket.Common.Loglv;
using ProtoDll = ProtoVO;
using ProtoVO;

namespace ILGame
{
    /// <summary>
    /// Derives from HotSingleton&lt;ProxyMgr&gt;, whose Init and Destroy hooks are overridden here.
    /// This class holds no message handling of its own and only coordinates the proxies.
    /// </summary>
    public class ProxyMgr : HotSingleton<ProxyMgr>
    {
        /// <summary>
        /// Each of these fields stays null until Init runs. Destroy calls into them but leaves the
        /// references in place.
        /// </summary>
        public LoginProxy loginProxy;
        public ThingProxy thingProxy;
        public MainProxy mainProxy;
        public BagProxy bagProxy;
        public PetProxy petProxy;
        public TaskProxy taskProxy;
        public NpcProxy npcProxy;
        public CommonProxy commonProxy;
        public PartnerProxy partnerProxy;
        public SettingProxy settingProxy;
        public TeamProxy teamProxy;
        public SmithingProxy smithingProxy;
        public StallProxy stallProxy;
        public FriendProxy friendProxy;
        public MailProxy mailProxy;
        public ChatProxy chatProxy;
        public FamilyProxy familyProxy;
        public StoreProxy storeProxy;
        public ActivityProxy activityProxy;
        public RankingProxy rankingProxy;
        public TreasureCourtProxy treasureCourtProxy;
        public LuckCardProxy luckCardProxy;
        public DungeonProxy dungeonProxy;
        public ArenaProxy arenaProxy;
        public WelfareProxy welfareProxy;
        public TradeProxy tradeProxy;
        /// <summary>
        /// Holds the QuarterlyGameEventsProxy, which serves both the quarterly and the gold cup
        /// cross-server matches despite the field name.
        /// </summary>
        public QuarterlyGameEventsProxy quarterlyProxy;
        public EntertainmentProxy entertainmentProxy;
        public DragonProxy dragonProxy;
        public GuideProxy guideProxy;
        public ChiefProxy chiefProxy;
        public RecordProxy recordProxy;
        public BrawIPKProxy brawIpkProxy;
        public SoulProxy soulProxy;
        public MysteryMerchantProxy mysteryMerchantProxy;
        public AuctionProxy auctionProxy;
        public WorldBossProxy worldBossProxy;

        /// <summary>
        /// Declared apart from the others but handled like them: constructed, initialized and
        /// destroyed last among the fields.
        /// </summary>
        public SocialProxy socialProxy;

        /// <summary>
        /// Every field is called through ?., so a Destroy that runs while a field is still null,
        /// for example before Init, skips that proxy instead of throwing.
        /// </summary>
        public override void Destroy()
        {
            loginProxy?.Destroy();
            // BattleProxy is reached through Singleton<BattleProxy>.Instance rather than a field,
            // so it gets no null check. It is torn down second, right after loginProxy, although
            // Init starts it last.
            Singleton<BattleProxy>.Instance.Destroy();
            thingProxy?.Destroy();
            bagProxy?.Destroy();
            petProxy?.Destroy();
            mainProxy?.Destroy();
            taskProxy?.Destroy();
            npcProxy?.Destroy();
	        partnerProxy?.Destroy();
            commonProxy?.Destroy();
            settingProxy?.Destroy();
            teamProxy?.Destroy();
            smithingProxy?.Destroy();
            stallProxy?.Destroy();
            friendProxy?.Destroy();
            mailProxy?.Destroy();
            chatProxy?.Destroy();
            familyProxy?.Destroy();
            storeProxy?.Destroy();
            activityProxy?.Destroy();
            rankingProxy?.Destroy();
            treasureCourtProxy?.Destroy();
            luckCardProxy?.Destroy();
            dungeonProxy?.Destroy();
            arenaProxy?.Destroy();
            welfareProxy?.Destroy();
            tradeProxy?.Destroy();
            quarterlyProxy?.Destroy();
            entertainmentProxy?.Destroy();
            dragonProxy?.Destroy();
            guideProxy?.Destroy();
            chiefProxy?.Destroy();
            recordProxy?.Destroy();
            brawIpkProxy?.Destroy();
            soulProxy?.Destroy();
            mysteryMerchantProxy?.Destroy();
            auctionProxy?.Destroy();
            worldBossProxy?.Destroy();
	        socialProxy?.Destroy();
        }

        /// <summary>
        /// In the two proxies shown in this document, Init is where Add pairs message ids with
        /// handlers. A proxy therefore handles no inbound messages until its Init call in the
        /// second pass below.
        /// </summary>
        protected override void Init()
        {
            // The construction order differs slightly from the Init order that follows. For
            // example, taskProxy is built after commonProxy but initialized before it.
            loginProxy = new LoginProxy();
            thingProxy = new ThingProxy();
            mainProxy = new MainProxy();
            bagProxy = new BagProxy();
            petProxy = new PetProxy();
 
            commonProxy = new CommonProxy();
            taskProxy = new TaskProxy();

            npcProxy = new NpcProxy();
            partnerProxy = new PartnerProxy();
            
            settingProxy = new SettingProxy();
            teamProxy = new TeamProxy();
            
            smithingProxy = new SmithingProxy();
            stallProxy = new StallProxy();

            friendProxy = new FriendProxy();
            mailProxy = new MailProxy();
            chatProxy = new ChatProxy();
            
            familyProxy = new FamilyProxy();
            storeProxy = new StoreProxy();
            activityProxy = new ActivityProxy();
            rankingProxy = new RankingProxy();
            treasureCourtProxy = new TreasureCourtProxy();
            
            luckCardProxy = new LuckCardProxy();
            dungeonProxy = new DungeonProxy();
            arenaProxy = new ArenaProxy();
            welfareProxy = new WelfareProxy();
            tradeProxy = new TradeProxy();
            quarterlyProxy = new QuarterlyGameEventsProxy();
            entertainmentProxy = new EntertainmentProxy();
            dragonProxy = new DragonProxy();
            
            guideProxy = new GuideProxy();
            
            chiefProxy = new ChiefProxy();
            recordProxy = new RecordProxy();
            brawIpkProxy = new BrawIPKProxy();
            soulProxy = new SoulProxy();
            mysteryMerchantProxy = new MysteryMerchantProxy();
            auctionProxy = new AuctionProxy();
            worldBossProxy = new WorldBossProxy();
            socialProxy = new SocialProxy();
            
            // By this point every field above has been assigned, so none of these calls meets a
            // null proxy.
            loginProxy.Init();
            thingProxy.Init();
            mainProxy.Init();
            bagProxy.Init();
            petProxy.Init();
            taskProxy.Init();
            npcProxy.Init();

            commonProxy.Init();
            partnerProxy.Init();
            settingProxy.Init();
            teamProxy.Init();
            
            smithingProxy.Init();
            stallProxy.Init();

            friendProxy.Init();
            mailProxy.Init();
            chatProxy.Init();
            
            familyProxy.Init();
            storeProxy.Init();
            activityProxy.Init();
            rankingProxy.Init();
            treasureCourtProxy.Init();

            luckCardProxy.Init();
            dungeonProxy.Init();
            arenaProxy.Init();
            welfareProxy.Init();
            tradeProxy.Init();
            quarterlyProxy.Init();
            entertainmentProxy.Init();
            dragonProxy.Init();
            
            guideProxy.Init();
            
            chiefProxy.Init();
            recordProxy.Init();
            brawIpkProxy.Init();
            soulProxy.Init();
            mysteryMerchantProxy.Init();
            auctionProxy.Init();
            worldBossProxy.Init();
            socialProxy.Init();
            // BattleProxy starts after every field-held proxy has run its Init.
            Singleton<BattleProxy>.Instance.Init();

        }
  }
}
