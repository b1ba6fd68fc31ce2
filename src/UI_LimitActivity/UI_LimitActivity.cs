/*
 * Binds components from the UI_LimitActivity FairyGUI package to typed C# classes, so game code
 * can reach their children and controllers through named fields instead of index lookups. Every
 * class follows the same path. Its static CreateInstance asks UIPackage.CreateObject for an item
 * by package and item name and casts the result to the class. Once the component exists, the
 * ConstructFromXML override caches children and controllers by position with GetChildAt and
 * GetControllerAt. The window class has fields typed as several of the other classes here, so
 * those children must come out of the package already as these types. The classes share no state,
 * and every field stays null until ConstructFromXML has filled it.
 */
namespace UI_LimitActivity
{
    using FairyGUI;
    
    /// <summary>
    /// Typed wrapper whose public fields point into the component's own display tree. Assigning a
    /// new object to a field only changes what the field refers to; nothing moves on screen.
    /// </summary>
    public class UI_LimitActivityPetCultivateView : GComponent
    {
        /// <summary>
        /// Controller 0 of the component. Setting its selected page switches which page-dependent
        /// parts of the layout are shown.
        /// </summary>
        public FairyGUI.Controller m_isOver;
        public FairyGUI.GTextField m_timeTips;
        public FairyGUI.GList m_rankList;
        /// <summary>
        /// This child is cast to UI_petFightRankItem during construction. The object FairyGUI
        /// creates at index 9 must therefore be that class, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public UI_petFightRankItem m_myRankInfo;
        public FairyGUI.GButton m_tipsBtn;
        public FairyGUI.GTextField m_petNameText;
        public FairyGUI.GComponent m_modelRoot;
        public FairyGUI.GButton m_catchBtn;
        public FairyGUI.GButton m_handUpBtn;
        public FairyGUI.GList m_rewardRankList;
        public const string URL = "ui://icm5cc7sxve2b4r";
        
        /// <summary>
        /// Creates a new instance from the package by package name and item name, so the package
        /// must already be added to UIPackage. The cast succeeds only if FairyGUI built the item as
        /// this class; otherwise it throws InvalidCastException. If CreateObject returns null, the
        /// cast passes the null through.
        /// </summary>
        public static UI_LimitActivityPetCultivateView CreateInstance()
        {
            return ((UI_LimitActivityPetCultivateView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityPetCultivateView")));
        }
        
        /// <summary>
        /// Runs once the component's children and controllers exist and caches them by position.
        /// Indices follow the child order of the layout in the package. Reordering, inserting or
        /// removing a child shifts every later index, which either binds the wrong object or throws
        /// on the cast.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Runs the base type's own setup before any lookup, so overriding this method does not
            // skip what GComponent does here.
            base.ConstructFromXML(xml);
            this.m_isOver = this.GetControllerAt(0);
            // Children 0, 1 and 3–7 get no field; only the children this code names are cached.
            // For example, if one child were inserted before index 2, this text field would move
            // to index 3, and GetChildAt(2) would return whatever then sat at position 2.
            this.m_timeTips = ((FairyGUI.GTextField)(this.GetChildAt(2)));
            this.m_rankList = ((FairyGUI.GList)(this.GetChildAt(8)));
            // Controllers and children are numbered separately. Controller 0 above and child 9
            // here are unrelated indices.
            this.m_myRankInfo = ((UI_petFightRankItem)(this.GetChildAt(9)));
            this.m_tipsBtn = ((FairyGUI.GButton)(this.GetChildAt(11)));
            this.m_petNameText = ((FairyGUI.GTextField)(this.GetChildAt(12)));
            this.m_modelRoot = ((FairyGUI.GComponent)(this.GetChildAt(13)));
            this.m_catchBtn = ((FairyGUI.GButton)(this.GetChildAt(14)));
            this.m_handUpBtn = ((FairyGUI.GButton)(this.GetChildAt(15)));
            // Child 16 sits between the two buttons and this list, and it is not bound.
            this.m_rewardRankList = ((FairyGUI.GList)(this.GetChildAt(17)));
        }
    }
    
    /// <summary>
    /// Same binding pattern, but no controller is read, so only children are cached.
    /// </summary>
    public class UI_LimitActivityPetDispatchView : GComponent
    {
        public FairyGUI.GTextField m_timeText;
        public FairyGUI.GButton m_petDispatchBtn;
        public FairyGUI.GButton m_getRewardBtn;
        public FairyGUI.GTextField m_timeTips;
        public FairyGUI.GList m_rewardList;
        /// <summary>
        /// The cast at index 10 requires that child to be created as UI_PetSelectCom.
        /// </summary>
        public UI_PetSelectCom m_petListCom;
        public FairyGUI.GButton m_tipsBtn;
        public const string URL = "ui://icm5cc7s83pmb58";
        
        public static UI_LimitActivityPetDispatchView CreateInstance()
        {
            return ((UI_LimitActivityPetDispatchView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityPetDispatchView")));
        }
        
        /// <summary>
        /// If GetChildAt or any cast throws partway through, the fields after the failing line stay
        /// null, while the earlier ones remain set.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Binding starts at child 1; child 0 has no field.
            this.m_timeText = ((FairyGUI.GTextField)(this.GetChildAt(1)));
            this.m_petDispatchBtn = ((FairyGUI.GButton)(this.GetChildAt(2)));
            this.m_getRewardBtn = ((FairyGUI.GButton)(this.GetChildAt(3)));
            // Child 4 between the reward button and this text is skipped, as are 6, 7 and 9
            // further on.
            this.m_timeTips = ((FairyGUI.GTextField)(this.GetChildAt(5)));
            this.m_rewardList = ((FairyGUI.GList)(this.GetChildAt(8)));
            this.m_petListCom = ((UI_PetSelectCom)(this.GetChildAt(10)));
            this.m_tipsBtn = ((FairyGUI.GButton)(this.GetChildAt(11)));
        }
    }
    
    /// <summary>
    /// Caches eight children and no controller. The two GList fields are separate lists at adjacent
    /// indices 9 and 10.
    /// </summary>
    public class UI_LimitActivityPrepareBattleView : GComponent
    {
        public FairyGUI.GTextField m_currentHandUpPoint;
        public FairyGUI.GTextField m_allPoint;
        public FairyGUI.GButton m_handUpBtn;
        public FairyGUI.GList m_handUpLIst;
        public FairyGUI.GList m_pointList;
        public FairyGUI.GTextField m_timeTips;
        public FairyGUI.GTextField m_tipsText;
        public FairyGUI.GTextField m_tipsText2;
        public const string URL = "ui://icm5cc7ss7r9b5q";
        
        public static UI_LimitActivityPrepareBattleView CreateInstance()
        {
            return ((UI_LimitActivityPrepareBattleView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityPrepareBattleView")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // The first bound child is 5, so children 0–4 are left unnamed. Score text sits at 5
            // and 6, directly before the button at 8.
            this.m_currentHandUpPoint = ((FairyGUI.GTextField)(this.GetChildAt(5)));
            this.m_allPoint = ((FairyGUI.GTextField)(this.GetChildAt(6)));
            this.m_handUpBtn = ((FairyGUI.GButton)(this.GetChildAt(8)));
            this.m_handUpLIst = ((FairyGUI.GList)(this.GetChildAt(9)));
            this.m_pointList = ((FairyGUI.GList)(this.GetChildAt(10)));
            // Index 12 follows the lists at 9 and 10, skipping 11.
            this.m_timeTips = ((FairyGUI.GTextField)(this.GetChildAt(12)));
            // The two tip fields are at 16 and 18, with child 17 unbound between them. Swapping
            // the two children in the layout would swap which field each name refers to.
            this.m_tipsText = ((FairyGUI.GTextField)(this.GetChildAt(16)));
            this.m_tipsText2 = ((FairyGUI.GTextField)(this.GetChildAt(18)));
        }
    }
    
    /// <summary>
    /// Reads one controller and seven children. It is the only view here that caches a GGroup, a
    /// GRichTextField and a GLoader together.
    /// </summary>
    public class UI_LimitActivityQiXiChallengeView : GComponent
    {
        public FairyGUI.Controller m_isBuyCon;
        public FairyGUI.GTextField m_txt_time;
        public FairyGUI.GTextField m_showTipsText;
        public FairyGUI.GList m_taskList;
        /// <summary>
        /// A GGroup only arranges its member objects. Toggling its visibility affects those
        /// members, which are separate children and not fields of this class.
        /// </summary>
        public FairyGUI.GGroup m_resource;
        public FairyGUI.GButton m_buyButton;
        /// <summary>
        /// GRichTextField renders markup in its text, unlike the plain GTextField fields.
        /// </summary>
        public FairyGUI.GRichTextField m_tips2;
        /// <summary>
        /// A GLoader shows content picked by its url or icon value, so the picture can be changed
        /// at runtime without rebuilding the component.
        /// </summary>
        public FairyGUI.GLoader m_awardIcon1;
        public const string URL = "ui://icm5cc7sk66urbcz";
        
        public static UI_LimitActivityQiXiChallengeView CreateInstance()
        {
            return ((UI_LimitActivityQiXiChallengeView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityQiXiChallengeView")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller 0; the lookup assumes at least one controller exists.
            this.m_isBuyCon = this.GetControllerAt(0);
            this.m_txt_time = ((FairyGUI.GTextField)(this.GetChildAt(5)));
            this.m_showTipsText = ((FairyGUI.GTextField)(this.GetChildAt(6)));
            this.m_taskList = ((FairyGUI.GList)(this.GetChildAt(8)));
            this.m_resource = ((FairyGUI.GGroup)(this.GetChildAt(11)));
            this.m_buyButton = ((FairyGUI.GButton)(this.GetChildAt(12)));
            this.m_tips2 = ((FairyGUI.GRichTextField)(this.GetChildAt(15)));
            this.m_awardIcon1 = ((FairyGUI.GLoader)(this.GetChildAt(16)));
        }
    }
    
    /// <summary>
    /// Binds one controller and ten children, with several gaps in the indices (6–11, 14, 16, 17).
    /// Each gap is a child with no field.
    /// </summary>
    public class UI_LimitActivityQiXiExchangeView : GComponent
    {
        public FairyGUI.Controller m_isOneBoyCon;
        public FairyGUI.GTextField m_txt_time;
        public FairyGUI.GButton m_addBtn;
        public FairyGUI.GButton m_delBtn;
        /// <summary>
        /// GTextInput lets the user type, so its text comes back as a string that callers must
        /// parse and range-check before using it as a count.
        /// </summary>
        public FairyGUI.GTextInput m_count;
        public FairyGUI.GLoader m_icon1;
        public FairyGUI.GLoader m_icon2;
        public FairyGUI.GTextField m_price;
        public FairyGUI.GTextField m_ownCount;
        public FairyGUI.GList m_shopList;
        public FairyGUI.GButton m_buyButton;
        public const string URL = "ui://icm5cc7sk66urbd4";
        
        public static UI_LimitActivityQiXiExchangeView CreateInstance()
        {
            return ((UI_LimitActivityQiXiExchangeView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityQiXiExchangeView")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller 0, the only controller this class reads.
            this.m_isOneBoyCon = this.GetControllerAt(0);
            this.m_txt_time = ((FairyGUI.GTextField)(this.GetChildAt(5)));
            // The add and delete buttons sit at adjacent indices 12 and 13. The input they sit
            // beside is at 15, with 14 unbound.
            this.m_addBtn = ((FairyGUI.GButton)(this.GetChildAt(12)));
            this.m_delBtn = ((FairyGUI.GButton)(this.GetChildAt(13)));
            this.m_count = ((FairyGUI.GTextInput)(this.GetChildAt(15)));
            // Two loaders at 18 and 19 are distinct children. Setting one does not affect the
            // other.
            this.m_icon1 = ((FairyGUI.GLoader)(this.GetChildAt(18)));
            this.m_icon2 = ((FairyGUI.GLoader)(this.GetChildAt(19)));
            this.m_price = ((FairyGUI.GTextField)(this.GetChildAt(20)));
            this.m_ownCount = ((FairyGUI.GTextField)(this.GetChildAt(21)));
            this.m_shopList = ((FairyGUI.GList)(this.GetChildAt(22)));
            this.m_buyButton = ((FairyGUI.GButton)(this.GetChildAt(23)));
        }
    }
    
    /// <summary>
    /// Reads no controller. Two pairs of fields share a type: m_bar and m_bar1 at children 8 and
    /// 10, and the two buy items at 17 and 18. Each pair is two separate instances.
    /// </summary>
    public class UI_LimitActivityQiXiMysteryBoxView : GComponent
    {
        public FairyGUI.GList m_shopList;
        public FairyGUI.GTextField m_txt_time;
        /// <summary>
        /// The child at index 8 must be created as UI_qixischeduleButton for the cast to succeed.
        /// </summary>
        public UI_qixischeduleButton m_bar;
        public FairyGUI.GList m_boxList;
        public UI_qixischeduleButton m_bar1;
        public FairyGUI.GButton m_toggleAni;
        public FairyGUI.GRichTextField m_getKeyTxt;
        public FairyGUI.GLoader m_itemIcon;
        public FairyGUI.GTextField m_number;
        public UI_qixiBoxBuyItem m_buyOneButton;
        public UI_qixiBoxBuyItem m_buyTenButton;
        public const string URL = "ui://icm5cc7sk66urbdb";
        
        public static UI_LimitActivityQiXiMysteryBoxView CreateInstance()
        {
            return ((UI_LimitActivityQiXiMysteryBoxView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityQiXiMysteryBoxView")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Binding starts at child 4; children 0–3 get no field.
            this.m_shopList = ((FairyGUI.GList)(this.GetChildAt(4)));
            this.m_txt_time = ((FairyGUI.GTextField)(this.GetChildAt(6)));
            this.m_bar = ((UI_qixischeduleButton)(this.GetChildAt(8)));
            this.m_boxList = ((FairyGUI.GList)(this.GetChildAt(9)));
            // Second instance of the same class, two positions after m_bar, with the list at 9
            // between them.
            this.m_bar1 = ((UI_qixischeduleButton)(this.GetChildAt(10)));
            this.m_toggleAni = ((FairyGUI.GButton)(this.GetChildAt(11)));
            this.m_getKeyTxt = ((FairyGUI.GRichTextField)(this.GetChildAt(13)));
            this.m_itemIcon = ((FairyGUI.GLoader)(this.GetChildAt(15)));
            this.m_number = ((FairyGUI.GTextField)(this.GetChildAt(16)));
            // Both buy fields use UI_qixiBoxBuyItem. The one-item and ten-item roles come only
            // from their positions, 17 and 18.
            this.m_buyOneButton = ((UI_qixiBoxBuyItem)(this.GetChildAt(17)));
            this.m_buyTenButton = ((UI_qixiBoxBuyItem)(this.GetChildAt(18)));
        }
    }
    
    /// <summary>
    /// Has the same field names and indices as UI_LimitActivityQuotaGiftView (controller 0,
    /// children 3, 7, 8) but is a separate class with its own item name and URL. The window holds
    /// two instances of this class.
    /// </summary>
    public class UI_LimitActivityQuotaGiftNewView : GComponent
    {
        public FairyGUI.Controller m_ctrl_type;
        public FairyGUI.GList m_quotaGiftList;
        public FairyGUI.GTextField m_txt_time;
        public FairyGUI.GGroup m_group_time;
        public const string URL = "ui://icm5cc7svjh2rb99";
        
        public static UI_LimitActivityQuotaGiftNewView CreateInstance()
        {
            return ((UI_LimitActivityQuotaGiftNewView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityQuotaGiftNewView")));
        }
        
        /// <summary>
        /// Index 8 is a group, while 7 is the text beside it. Both must keep these positions for
        /// the casts to hold.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_ctrl_type = this.GetControllerAt(0);
            this.m_quotaGiftList = ((FairyGUI.GList)(this.GetChildAt(3)));
            this.m_txt_time = ((FairyGUI.GTextField)(this.GetChildAt(7)));
            this.m_group_time = ((FairyGUI.GGroup)(this.GetChildAt(8)));
        }
    }
    
    /// <summary>
    /// Its binding matches the class above line for line. A layout change in one item does not
    /// carry over to the other, so each class must be checked against its own item.
    /// </summary>
    public class UI_LimitActivityQuotaGiftView : GComponent
    {
        public FairyGUI.Controller m_ctrl_type;
        public FairyGUI.GList m_quotaGiftList;
        public FairyGUI.GTextField m_txt_time;
        public FairyGUI.GGroup m_group_time;
        public const string URL = "ui://icm5cc7s1041rb8k";
        
        public static UI_LimitActivityQuotaGiftView CreateInstance()
        {
            return ((UI_LimitActivityQuotaGiftView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityQuotaGiftView")));
        }
        
        /// <summary>
        /// Controller 0 is read before the children, but the order does not matter here because
        /// each lookup is independent.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_ctrl_type = this.GetControllerAt(0);
            this.m_quotaGiftList = ((FairyGUI.GList)(this.GetChildAt(3)));
            this.m_txt_time = ((FairyGUI.GTextField)(this.GetChildAt(7)));
            this.m_group_time = ((FairyGUI.GGroup)(this.GetChildAt(8)));
        }
    }
    
    /// <summary>
    /// Caches five children and no controller. The field named m_tips is a GButton, not a text
    /// field.
    /// </summary>
    public class UI_LimitActivityTiredToChargeView : GComponent
    {
        public FairyGUI.GButton m_oneKeyButton;
        public FairyGUI.GList m_awardList;
        public FairyGUI.GTextField m_resetTime;
        public FairyGUI.GButton m_rechargeButton;
        public FairyGUI.GButton m_tips;
        public const string URL = "ui://icm5cc7smk8zrb8p";
        
        public static UI_LimitActivityTiredToChargeView CreateInstance()
        {
            return ((UI_LimitActivityTiredToChargeView)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityTiredToChargeView")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // The first bound child is 2, and the later ones are 4, 6, 7 and 10, leaving 3, 5, 8
            // and 9 unnamed.
            this.m_oneKeyButton = ((FairyGUI.GButton)(this.GetChildAt(2)));
            this.m_awardList = ((FairyGUI.GList)(this.GetChildAt(4)));
            this.m_resetTime = ((FairyGUI.GTextField)(this.GetChildAt(6)));
            this.m_rechargeButton = ((FairyGUI.GButton)(this.GetChildAt(7)));
            this.m_tips = ((FairyGUI.GButton)(this.GetChildAt(10)));
        }
    }
    
    /// <summary>
    /// Container holding many of the activity views as child components. Two controllers are read,
    /// and children 1–31 and 33 are bound by position, leaving 0 and 32 without fields. Most of
    /// these fields are typed as wrapper classes, so each such child must be created as the
    /// matching class.
    /// </summary>
    public class UI_LimitActivityWindow : GComponent
    {
        /// <summary>
        /// Controller 0; the second controller follows at index 1.
        /// </summary>
        public FairyGUI.Controller m_tagCon;
        public FairyGUI.Controller m_isShowButSelect;
        public FairyGUI.GButton m_bg;
        public UI_LimitActivityCollectionView m_LimitActivityCollectionView;
        public UI_LimitActivityQuotaGiftView m_LimitActivityQuotaGiftView;
        /// <summary>
        /// The same class appears again for m_LimitActivityNewDiscountShop at child 15. The two
        /// fields hold separate instances, and changing one does not change the other.
        /// </summary>
        public UI_LimitActivityQuotaGiftNewView m_LimitActivityQuotaGiftNewView;
        public UI_LimitActivityPetCultivateView m_LimitActivityPetCultivateView;
        public UI_LimitActivityPetDispatchView m_LimitActivityPetDispatchView;
        public UI_LimitActivityPrepareBattleView m_LimitActivityPrepareBattleView;
        public UI_LimitActivityLotteryView m_LimitActivityLotteryView;
        public UI_LimitActivityLotteryTwoView m_LimitActivityLotteryTwoView;
        public UI_LimitActivityLuckyBagView m_LimitActivityLuckyBagView;
        public UI_LimitActivityTiredToChargeView m_LimitActivityTiredToChargeView;
        /// <summary>
        /// A GList placed in the middle of the view children, at index 12. Views come before and
        /// after it.
        /// </summary>
        public FairyGUI.GList m_tagButton;
        public UI_LimitWelfareLimitRegisterView m_LimitWelfareLimitRegisterView;
        public UI_LimitWelfareLimitRegisterTwoView m_LimitWelfareLimitRegisterTwoView;
        /// <summary>
        /// Second UI_LimitActivityQuotaGiftNewView in this window, bound at child 15 rather than 4.
        /// </summary>
        public UI_LimitActivityQuotaGiftNewView m_LimitActivityNewDiscountShop;
        public UI_LimitActivityJuneLotteryView m_LimitActivityJuneLotteryView;
        public UI_ContinuousRechargeView m_ContinuousRechargeView;
        public UI_LimitActivityLuckyBagTwoView m_LimitActivityLuckyBagTwoView;
        public UI_LimitActivityGemDrawDrawView m_LimitActivityGemDrawDrawView;
        public UI_LimitActivityQiXiChallengeView m_LimitActivityQiXiChallengeView;
        public UI_LimitActivityQiXiExchangeView m_LimitActivityQiXiExchangeView;
        public UI_LimitActivityQiXiMysteryBoxView m_LimitActivityQiXiMysteryBoxView;
        /// <summary>
        /// The field name and its type UI_LimitActivityJijiaView differ in wording. Code reaches
        /// this child through the field name, and the cast uses the type.
        /// </summary>
        public UI_LimitActivityJijiaView m_LimitActivityJijiaLocalView;
        public UI_LimitActivityGuoQingChallengeView m_LimitActivityGuoQingChallengeView;
        public UI_LimitActivityGuoQingExchangeView m_LimitActivityGuoQingExchangeView;
        public UI_LimitActivityJuneLotteryWorldBossView m_LimitActivityJuneLotteryWorldBossView;
        public UI_LimitActivityLotteryCarnivalView m_LimitActivityLotteryCarnivalView;
        public UI_LimitActivityJuneLotteryWorldBossLimitView m_LimitActivityJuneLotteryWorldBossLimitView;
        public UI_LimitActivityGuoQingReviewTroopsView m_LimitActivityGuoQingReviewTroopsView;
        public UI_LimitActivityGuoQingLotteryView m_LimitActivityGuoQingLotteryView;
        public UI_LimitActivityChunJieEggView m_LimitActivityChunJieEggView;
        public UI_CaptureTheTreasureButSelectView m_CaptureTheTreasureButSelectView;
        public const string URL = "ui://icm5cc7slrbhi";
        
        public static UI_LimitActivityWindow CreateInstance()
        {
            return ((UI_LimitActivityWindow)(UIPackage.CreateObject("UI_LimitActivity", "LimitActivityWindow")));
        }
        
        /// <summary>
        /// This method runs more than thirty casts in sequence. A single child of an unexpected
        /// type throws and leaves every field after it null, which can surface far from here as a
        /// null reference.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_tagCon = this.GetControllerAt(0);
            this.m_isShowButSelect = this.GetControllerAt(1);
            // Child 1 is a GButton; child 0 is not bound.
            this.m_bg = ((FairyGUI.GButton)(this.GetChildAt(1)));
            this.m_LimitActivityCollectionView = ((UI_LimitActivityCollectionView)(this.GetChildAt(2)));
            this.m_LimitActivityQuotaGiftView = ((UI_LimitActivityQuotaGiftView)(this.GetChildAt(3)));
            this.m_LimitActivityQuotaGiftNewView = ((UI_LimitActivityQuotaGiftNewView)(this.GetChildAt(4)));
            this.m_LimitActivityPetCultivateView = ((UI_LimitActivityPetCultivateView)(this.GetChildAt(5)));
            this.m_LimitActivityPetDispatchView = ((UI_LimitActivityPetDispatchView)(this.GetChildAt(6)));
            this.m_LimitActivityPrepareBattleView = ((UI_LimitActivityPrepareBattleView)(this.GetChildAt(7)));
            this.m_LimitActivityLotteryView = ((UI_LimitActivityLotteryView)(this.GetChildAt(8)));
            this.m_LimitActivityLotteryTwoView = ((UI_LimitActivityLotteryTwoView)(this.GetChildAt(9)));
            this.m_LimitActivityLuckyBagView = ((UI_LimitActivityLuckyBagView)(this.GetChildAt(10)));
            this.m_LimitActivityTiredToChargeView = ((UI_LimitActivityTiredToChargeView)(this.GetChildAt(11)));
            // Index 12 holds the list between the view at 11 and the one at 13. Inserting a child
            // anywhere before it shifts it and every view after it.
            this.m_tagButton = ((FairyGUI.GList)(this.GetChildAt(12)));
            this.m_LimitWelfareLimitRegisterView = ((UI_LimitWelfareLimitRegisterView)(this.GetChildAt(13)));
            this.m_LimitWelfareLimitRegisterTwoView = ((UI_LimitWelfareLimitRegisterTwoView)(this.GetChildAt(14)));
            // Index 15 is cast to the same class as index 4, so both positions must hold that item
            // type.
            this.m_LimitActivityNewDiscountShop = ((UI_LimitActivityQuotaGiftNewView)(this.GetChildAt(15)));
            this.m_LimitActivityJuneLotteryView = ((UI_LimitActivityJuneLotteryView)(this.GetChildAt(16)));
            this.m_ContinuousRechargeView = ((UI_ContinuousRechargeView)(this.GetChildAt(17)));
            this.m_LimitActivityLuckyBagTwoView = ((UI_LimitActivityLuckyBagTwoView)(this.GetChildAt(18)));
            this.m_LimitActivityGemDrawDrawView = ((UI_LimitActivityGemDrawDrawView)(this.GetChildAt(19)));
            this.m_LimitActivityQiXiChallengeView = ((UI_LimitActivityQiXiChallengeView)(this.GetChildAt(20)));
            this.m_LimitActivityQiXiExchangeView = ((UI_LimitActivityQiXiExchangeView)(this.GetChildAt(21)));
            this.m_LimitActivityQiXiMysteryBoxView = ((UI_LimitActivityQiXiMysteryBoxView)(this.GetChildAt(22)));
            this.m_LimitActivityJijiaLocalView = ((UI_LimitActivityJijiaView)(this.GetChildAt(23)));
            this.m_LimitActivityGuoQingChallengeView = ((UI_LimitActivityGuoQingChallengeView)(this.GetChildAt(24)));
            this.m_LimitActivityGuoQingExchangeView = ((UI_LimitActivityGuoQingExchangeView)(this.GetChildAt(25)));
            this.m_LimitActivityJuneLotteryWorldBossView = ((UI_LimitActivityJuneLotteryWorldBossView)(this.GetChildAt(26)));
            this.m_LimitActivityLotteryCarnivalView = ((UI_LimitActivityLotteryCarnivalView)(this.GetChildAt(27)));
            this.m_LimitActivityJuneLotteryWorldBossLimitView = ((UI_LimitActivityJuneLotteryWorldBossLimitView)(this.GetChildAt(28)));
            this.m_LimitActivityGuoQingReviewTroopsView = ((UI_LimitActivityGuoQingReviewTroopsView)(this.GetChildAt(29)));
            this.m_LimitActivityGuoQingLotteryView = ((UI_LimitActivityGuoQingLotteryView)(this.GetChildAt(30)));
            this.m_LimitActivityChunJieEggView = ((UI_LimitActivityChunJieEggView)(this.GetChildAt(31)));
            // Index 32 is skipped, so this binds child 33. The child count must be at least 34 for
            // this lookup to be in range.
            this.m_CaptureTheTreasureButSelectView = ((UI_CaptureTheTreasureButSelectView)(this.GetChildAt(33)));
        }
    }
    
    /// <summary>
    /// Has the same fields as UI_LimitWelfareLimitRegisterView, but each index is one higher (2, 3,
    /// 5 against 1, 2, 4).
    /// </summary>
    public class UI_LimitWelfareLimitRegisterTwoView : GComponent
    {
        public FairyGUI.GList m_awardList;
        public FairyGUI.GButton m_getButton;
        public FairyGUI.GTextField m_timeText;
        public const string URL = "ui://icm5cc7szh3vrbbe";
        
        public static UI_LimitWelfareLimitRegisterTwoView CreateInstance()
        {
            return ((UI_LimitWelfareLimitRegisterTwoView)(UIPackage.CreateObject("UI_LimitActivity", "LimitWelfareLimitRegisterTwoView")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Base setup first, then three children; there are no controllers.
            base.ConstructFromXML(xml);
            // Children 0 and 1 are unbound here, whereas the sibling class binds its list at 1.
            this.m_awardList = ((FairyGUI.GList)(this.GetChildAt(2)));
            this.m_getButton = ((FairyGUI.GButton)(this.GetChildAt(3)));
            this.m_timeText = ((FairyGUI.GTextField)(this.GetChildAt(5)));
        }
    }
    
    /// <summary>
    /// Same three fields as the class above, at indices 1, 2 and 4.
    /// </summary>
    public class UI_LimitWelfareLimitRegisterView : GComponent
    {
        public FairyGUI.GList m_awardList;
        public FairyGUI.GButton m_getButton;
        public FairyGUI.GTextField m_timeText;
        public const string URL = "ui://icm5cc7sgj71rb8w";
        
        public static UI_LimitWelfareLimitRegisterView CreateInstance()
        {
            return ((UI_LimitWelfareLimitRegisterView)(UIPackage.CreateObject("UI_LimitActivity", "LimitWelfareLimitRegisterView")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // The list is at child 1, one position earlier than in the other register view. The
            // two classes cannot share index-based code.
            this.m_awardList = ((FairyGUI.GList)(this.GetChildAt(1)));
            this.m_getButton = ((FairyGUI.GButton)(this.GetChildAt(2)));
            this.m_timeText = ((FairyGUI.GTextField)(this.GetChildAt(4)));
        }
    }
    
    /// <summary>
    /// Derives from GButton, so base.ConstructFromXML is GButton's, and the button setup runs
    /// before these fields are read. Two controllers and two children are cached.
    /// </summary>
    public class UI_LotteryBox : GButton
    {
        public FairyGUI.Controller m_boxQuityCon;
        public FairyGUI.Controller m_effectCtrl;
        public FairyGUI.GLoader m_icon2;
        public FairyGUI.GImage m_redpoint;
        public const string URL = "ui://icm5cc7szdgqb5z";
        
        public static UI_LotteryBox CreateInstance()
        {
            return ((UI_LotteryBox)(UIPackage.CreateObject("UI_LimitActivity", "LotteryBox")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Two controllers, at indices 0 and 1, each switching its own set of pages.
            this.m_boxQuityCon = this.GetControllerAt(0);
            this.m_effectCtrl = this.GetControllerAt(1);
            // The loader sits at child 1, and the image at 5.
            this.m_icon2 = ((FairyGUI.GLoader)(this.GetChildAt(1)));
            this.m_redpoint = ((FairyGUI.GImage)(this.GetChildAt(5)));
        }
    }
    
    /// <summary>
    /// Same shape as UI_LotteryBox with the same indices (1 and 5), but it is built from its own
    /// item and URL.
    /// </summary>
    public class UI_LotteryBox1 : GButton
    {
        public FairyGUI.Controller m_boxQuityCon;
        public FairyGUI.Controller m_effectCtrl;
        public FairyGUI.GLoader m_icon2;
        public FairyGUI.GImage m_redpoint;
        public const string URL = "ui://icm5cc7s9t18rbba";
        
        public static UI_LotteryBox1 CreateInstance()
        {
            return ((UI_LotteryBox1)(UIPackage.CreateObject("UI_LimitActivity", "LotteryBox1")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_boxQuityCon = this.GetControllerAt(0);
            this.m_effectCtrl = this.GetControllerAt(1);
            // Same positions as UI_LotteryBox. If either item's layout changes, only its own class
            // needs new indices.
            this.m_icon2 = ((FairyGUI.GLoader)(this.GetChildAt(1)));
            this.m_redpoint = ((FairyGUI.GImage)(this.GetChildAt(5)));
        }
    }
    
    /// <summary>
    /// Same fields as the other box classes, but the loader is at child 3 instead of 1.
    /// </summary>
    public class UI_LotteryBox2 : GButton
    {
        public FairyGUI.Controller m_boxQuityCon;
        public FairyGUI.Controller m_effectCtrl;
        public FairyGUI.GLoader m_icon2;
        public FairyGUI.GImage m_redpoint;
        public const string URL = "ui://icm5cc7sczesrbdp";
        
        public static UI_LotteryBox2 CreateInstance()
        {
            return ((UI_LotteryBox2)(UIPackage.CreateObject("UI_LimitActivity", "LotteryBox2")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_boxQuityCon = this.GetControllerAt(0);
            this.m_effectCtrl = this.GetControllerAt(1);
            // Index 3, unlike the 1 used by UI_LotteryBox, UI_LotteryBox1, UI_LotteryBox3 and
            // UI_LotteryBox4. Code handling the box classes alike must go through these fields
            // rather than fixed GetChildAt calls.
            this.m_icon2 = ((FairyGUI.GLoader)(this.GetChildAt(3)));
            this.m_redpoint = ((FairyGUI.GImage)(this.GetChildAt(5)));
        }
    }
    
    /// <summary>
    /// Same layout binding as UI_LotteryBox: loader at 1, image at 5.
    /// </summary>
    public class UI_LotteryBox3 : GButton
    {
        public FairyGUI.Controller m_boxQuityCon;
        public FairyGUI.Controller m_effectCtrl;
        public FairyGUI.GLoader m_icon2;
        public FairyGUI.GImage m_redpoint;
        public const string URL = "ui://icm5cc7sdgigrbfa";
        
        public static UI_LotteryBox3 CreateInstance()
        {
            return ((UI_LotteryBox3)(UIPackage.CreateObject("UI_LimitActivity", "LotteryBox3")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_boxQuityCon = this.GetControllerAt(0);
            this.m_effectCtrl = this.GetControllerAt(1);
            this.m_icon2 = ((FairyGUI.GLoader)(this.GetChildAt(1)));
            this.m_redpoint = ((FairyGUI.GImage)(this.GetChildAt(5)));
        }
    }
    
    /// <summary>
    /// Same fields and indices as UI_LotteryBox3, built from the LotteryBox4 item.
    /// </summary>
    public class UI_LotteryBox4 : GButton
    {
        public FairyGUI.Controller m_boxQuityCon;
        public FairyGUI.Controller m_effectCtrl;
        public FairyGUI.GLoader m_icon2;
        public FairyGUI.GImage m_redpoint;
        public const string URL = "ui://icm5cc7sh7jbrbhj";
        
        public static UI_LotteryBox4 CreateInstance()
        {
            return ((UI_LotteryBox4)(UIPackage.CreateObject("UI_LimitActivity", "LotteryBox4")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_boxQuityCon = this.GetControllerAt(0);
            this.m_effectCtrl = this.GetControllerAt(1);
            this.m_icon2 = ((FairyGUI.GLoader)(this.GetChildAt(1)));
            this.m_redpoint = ((FairyGUI.GImage)(this.GetChildAt(5)));
        }
    }
    
    /// <summary>
    /// Both of its indices are shifted by one compared with UI_LotteryBox: loader at 2, image at 6.
    /// </summary>
    public class UI_LotteryBox5 : GButton
    {
        public FairyGUI.Controller m_boxQuityCon;
        public FairyGUI.Controller m_effectCtrl;
        public FairyGUI.GLoader m_icon2;
        public FairyGUI.GImage m_redpoint;
        public const string URL = "ui://icm5cc7skzrgrbio";
        
        public static UI_LotteryBox5 CreateInstance()
        {
            return ((UI_LotteryBox5)(UIPackage.CreateObject("UI_LimitActivity", "LotteryBox5")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_boxQuityCon = this.GetControllerAt(0);
            this.m_effectCtrl = this.GetControllerAt(1);
            // Index 2 for the loader and 6 for the image; the two controllers stay at 0 and 1 as
            // in the other box classes.
            this.m_icon2 = ((FairyGUI.GLoader)(this.GetChildAt(2)));
            this.m_redpoint = ((FairyGUI.GImage)(this.GetChildAt(6)));
        }
    }
    
    /// <summary>
    /// Button component holding one controller and one nested GButton.
    /// </summary>
    public class UI_LotteryItem : GButton
    {
        public FairyGUI.Controller m_selects;
        public FairyGUI.GButton m_item;
        public const string URL = "ui://icm5cc7szdgqb61";
        
        public static UI_LotteryItem CreateInstance()
        {
            return ((UI_LotteryItem)(UIPackage.CreateObject("UI_LimitActivity", "LotteryItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller 0, the only controller read.
            this.m_selects = this.GetControllerAt(0);
            // Child 0 is itself a GButton inside this button, so it has its own click handling,
            // separate from the outer button's.
            this.m_item = ((FairyGUI.GButton)(this.GetChildAt(0)));
        }
    }
}
