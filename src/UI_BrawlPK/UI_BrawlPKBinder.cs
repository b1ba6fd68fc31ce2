/*
 * Maps the UI_BrawlPK package onto typed component classes that expose report, reward, match and
 * result layouts. BindAll registers item URLs with FairyGUI's object factory; most entries use the
 * class's URL constant, while four pass the URL string itself. Once an item is registered, every
 * object built from it, by CreateInstance or as a nested child, is of the mapped class. Its
 * ConstructFromXML then stores controllers, transitions and children by index in public fields.
 * Several classes hold others as children, so BindAll must run before any of them is created.
 */
using FairyGUI;
namespace UI_BrawlPK {
    public class UI_BrawIPKReportItem : GButton{

        public Controller m_isWin;
        public Controller m_pkTypeCtr;
        public GTextField m_timeText;
        public GTextField m_battleMes;
        public GTextField m_result;
        public const string URL = "ui://e90mvc84ig2xv";

        /// <summary>
        /// The cast throws InvalidCastException unless BindAll has mapped this URL to the class
        /// before the call.
        /// </summary>
        public static UI_BrawIPKReportItem CreateInstance(){
            return (UI_BrawIPKReportItem)UIPackage.CreateObject("UI_BrawlPK","BrawIPKReportItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            // Base construction must finish first, because it creates the children and controllers
            // read by index below.
            base.ConstructFromXML(xml);
            
            // Controllers 0 and 1 are taken in order; child 2, between the message text and the
            // result text, is skipped.
            m_isWin = this.GetControllerAt(0);
            m_pkTypeCtr = this.GetControllerAt(1);
            m_timeText = (GTextField)GetChildAt(0);
            m_battleMes = (GTextField)GetChildAt(1);
            m_result = (GTextField)GetChildAt(3);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_BrawIPKReportWindow : GComponent{

        public GLoader m_clickClose;
        public GList m_warCommuniqueList;
        public const string URL = "ui://e90mvc84ig2xu";

        public static UI_BrawIPKReportWindow CreateInstance(){
            return (UI_BrawIPKReportWindow)UIPackage.CreateObject("UI_BrawlPK","BrawIPKReportWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // Child 0 is a GLoader, not a GButton, so any click handling goes through its own
            // onClick. Children 1 to 4 are not bound.
            m_clickClose = (GLoader)GetChildAt(0);
            m_warCommuniqueList = (GList)GetChildAt(5);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_BrawIPKRewardWindow : GComponent{

        public Controller m_typeCtr;
        public GButton m_closeBtn;
        public GList m_rewardList1;
        public GList m_rewardList2;
        public GList m_rewardList3;
        public GList m_rewardList4;
        public const string URL = "ui://e90mvc84tbz7m";

        public static UI_BrawIPKRewardWindow CreateInstance(){
            return (UI_BrawIPKRewardWindow)UIPackage.CreateObject("UI_BrawlPK","BrawIPKRewardWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // One controller and the close button at child 1 come first. The four reward lists
            // follow at consecutive children 5 to 8, so inserting a child in that range shifts
            // every list below it.
            m_typeCtr = this.GetControllerAt(0);
            m_closeBtn = (GButton)GetChildAt(1);
            m_rewardList1 = (GList)GetChildAt(5);
            m_rewardList2 = (GList)GetChildAt(6);
            m_rewardList3 = (GList)GetChildAt(7);
            m_rewardList4 = (GList)GetChildAt(8);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_BrawIPKWindow : GComponent{

        public Controller m_modelType;
        public GButton m_closeButton;
        public GButton m_tipsBtn;
        public GButton m_enterBattle;
        public GTextField m_myPointTxt;
        public GButton m_rewardBtn;
        public GButton m_rankBtn;
        public GButton m_reportBtn;
        public UI_BrawIPKReportWindow m_reportView;
        public const string URL = "ui://e90mvc84kdop0";

        public static UI_BrawIPKWindow CreateInstance(){
            return (UI_BrawIPKWindow)UIPackage.CreateObject("UI_BrawlPK","BrawIPKWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            m_modelType = this.GetControllerAt(0);
            m_closeButton = (GButton)GetChildAt(2);
            m_tipsBtn = (GButton)GetChildAt(3);
            m_enterBattle = (GButton)GetChildAt(4);
            m_myPointTxt = (GTextField)GetChildAt(6);
            m_rewardBtn = (GButton)GetChildAt(9);
            m_rankBtn = (GButton)GetChildAt(10);
            m_reportBtn = (GButton)GetChildAt(11);
            // Child 13 is a nested report component. Its cast requires UI_BrawIPKReportWindow to
            // be registered, and its own fields are filled by its ConstructFromXML when it is
            // built as part of this window.
            m_reportView = (UI_BrawIPKReportWindow)GetChildAt(13);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_BrawlPKBinder {
        /// <summary>
        /// Call this before creating any BrawlPK component. The registrations do not depend on each
        /// other, so their order here does not matter. They must all precede creation of a parent
        /// such as UI_BrawlPKMatchWindow, whose child casts need UI_BrawlPKMatchView and
        /// UI_brawlpkMatchTipsButton already mapped.
        /// </summary>
        public static void BindAll() {
            UIObjectFactory.SetPackageItemExtension(UI_BrawIPKReportWindow.URL, typeof(UI_BrawlPK.UI_BrawIPKReportWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BrawIPKReportItem.URL, typeof(UI_BrawlPK.UI_BrawIPKReportItem));
            // These entries pass the URL string itself instead of a URL constant, so a change to
            // the item's URL in the package must be copied here by hand.
            UIObjectFactory.SetPackageItemExtension("ui://e90mvc84ig2xw", typeof(UI_BrawlPK.UI_BrawIPKGameIntegralView));
            UIObjectFactory.SetPackageItemExtension("ui://e90mvc84ig2xy", typeof(UI_BrawlPK.UI_BrawIPKGameIntegralWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BrawlPKOverWindow.URL, typeof(UI_BrawlPK.UI_BrawlPKOverWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BrawIPKWindow.URL, typeof(UI_BrawlPK.UI_BrawIPKWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BrawlPKMatchWindow.URL, typeof(UI_BrawlPK.UI_BrawlPKMatchWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BrawlPKMatchView.URL, typeof(UI_BrawlPK.UI_BrawlPKMatchView));
            UIObjectFactory.SetPackageItemExtension(UI_brawlpkMatchTipsButton.URL, typeof(UI_BrawlPK.UI_brawlpkMatchTipsButton));
            UIObjectFactory.SetPackageItemExtension(UI_brawlpkPlayerMessageButton.URL, typeof(UI_BrawlPK.UI_brawlpkPlayerMessageButton));
            // The literal must match the package item's URL exactly, or objects built from that
            // item keep their default type.
            UIObjectFactory.SetPackageItemExtension("ui://e90mvc84tbz7k", typeof(UI_BrawlPK.UI_BrawIPKRankWindow));
            UIObjectFactory.SetPackageItemExtension("ui://e90mvc84tbz7l", typeof(UI_BrawlPK.UI_BrawIPKRankItem));
            UIObjectFactory.SetPackageItemExtension(UI_BrawIPKRewardWindow.URL, typeof(UI_BrawlPK.UI_BrawIPKRewardWindow));
            UIObjectFactory.SetPackageItemExtension(UI_RewardRankListItem.URL, typeof(UI_BrawlPK.UI_RewardRankListItem));
            UIObjectFactory.SetPackageItemExtension(UI_RewardRankItem.URL, typeof(UI_BrawlPK.UI_RewardRankItem));
        }
    }
}
namespace UI_BrawlPK {
    public class UI_BrawlPKMatchView : GComponent{

        public Controller m_isShow;
        public Controller m_matchState;
        public Controller m_isShowDefaultHeadCon;
        public Controller m_pvpType;
        public UI_brawlpkMatchTipsButton m_tipsButton;
        public GGraph m_dragTouch;
        public GButton m_pkMessageViewClose;
        public GRichTextField m_matchTime;
        public GComponent m_playerHead;
        public GTextField m_playerName;
        public GTextField m_integralText;
        public GTextField m_victoryNum;
        public GTextField m_personNum;
        public GButton m_lookPerson;
        public GTextField m_serverName;
        public GRichTextField m_tipsText;
        public GButton m_playetViewClose;
        public GList m_playerList;
        public GButton m_returnButton;
        public const string URL = "ui://e90mvc84soc420";

        public static UI_BrawlPKMatchView CreateInstance(){
            return (UI_BrawlPKMatchView)UIPackage.CreateObject("UI_BrawlPK","BrawlPKMatchView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // Four controllers are bound in order; this class only stores them and never changes
            // their selected pages.
            m_isShow = this.GetControllerAt(0);
            m_matchState = this.GetControllerAt(1);
            m_isShowDefaultHeadCon = this.GetControllerAt(2);
            m_pvpType = this.GetControllerAt(3);
            // Child 0 must be a UI_brawlpkMatchTipsButton instance, which requires its URL to be
            // registered before this view is built.
            m_tipsButton = (UI_brawlpkMatchTipsButton)GetChildAt(0);
            m_dragTouch = (GGraph)GetChildAt(3);
            m_pkMessageViewClose = (GButton)GetChildAt(4);
            // Positions jump widely (10, 18, 19, 24, 27, 30 to 33, 35, 40, 41). The children in
            // between are part of the layout but have no field, and any edit to the layout's child
            // order must be matched here.
            m_matchTime = (GRichTextField)GetChildAt(10);
            m_playerHead = (GComponent)GetChildAt(18);
            m_playerName = (GTextField)GetChildAt(19);
            m_integralText = (GTextField)GetChildAt(24);
            m_victoryNum = (GTextField)GetChildAt(27);
            m_personNum = (GTextField)GetChildAt(30);
            m_lookPerson = (GButton)GetChildAt(31);
            m_serverName = (GTextField)GetChildAt(32);
            m_tipsText = (GRichTextField)GetChildAt(33);
            m_playetViewClose = (GButton)GetChildAt(35);
            m_playerList = (GList)GetChildAt(40);
            m_returnButton = (GButton)GetChildAt(41);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_BrawlPKMatchWindow : GComponent{

        public Controller m_isState;
        public Controller m_showBattleCountDown;
        public GRichTextField m_erternalTime;
        public UI_BrawlPKMatchView m_dragFrame;
        public Transition m_matchingAni;
        public Transition m_battleCountDownAni;
        public const string URL = "ui://e90mvc84soc41b";

        public static UI_BrawlPKMatchWindow CreateInstance(){
            return (UI_BrawlPKMatchWindow)UIPackage.CreateObject("UI_BrawlPK","BrawlPKMatchWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            m_isState = this.GetControllerAt(0);
            m_showBattleCountDown = this.GetControllerAt(1);
            // m_erternalTime is taken as rich text at child 2, with children 0, 1 and 3 unbound.
            m_erternalTime = (GRichTextField)GetChildAt(2);
            // The view at child 4 is the same class that is registered as a standalone item, so
            // this window reaches that view's fields, such as m_playerList, through m_dragFrame.
            m_dragFrame = (UI_BrawlPKMatchView)GetChildAt(4);
            // Transitions are looked up by index like children. Playing them is up to the caller,
            // as ConstructFromXML only stores the references.
            m_matchingAni = this.GetTransitionAt(0);
            m_battleCountDownAni = this.GetTransitionAt(1);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_BrawlPKOverWindow : GComponent{

        public GTextField m_num1;
        public GTextField m_num2;
        public GButton m_okButton;
        public const string URL = "ui://e90mvc84jktc2c";

        public static UI_BrawlPKOverWindow CreateInstance(){
            return (UI_BrawlPKOverWindow)UIPackage.CreateObject("UI_BrawlPK","BrawlPKOverWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // Only children 7, 10 and 12 are exposed: two text fields and the OK button.
            m_num1 = (GTextField)GetChildAt(7);
            m_num2 = (GTextField)GetChildAt(10);
            m_okButton = (GButton)GetChildAt(12);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_RewardRankItem : GComponent{

        public Controller m_titileTxt;
        public Controller m_rankType;
        public GList m_rewardList;
        public GTextField m_rankText;
        public GTextField m_fightRankText;
        public GTextField m_rankFirstTips;
        public const string URL = "ui://e90mvc84tbz7o";

        public static UI_RewardRankItem CreateInstance(){
            return (UI_RewardRankItem)UIPackage.CreateObject("UI_BrawlPK","RewardRankItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // Both controllers are bound, including m_titileTxt, which despite its name is a
            // Controller, not a text field.
            m_titileTxt = this.GetControllerAt(0);
            m_rankType = this.GetControllerAt(1);
            // Children 3 to 6 are consecutive: a reward list, then three text fields; children 0
            // to 2 stay unbound.
            m_rewardList = (GList)GetChildAt(3);
            m_rankText = (GTextField)GetChildAt(4);
            m_fightRankText = (GTextField)GetChildAt(5);
            m_rankFirstTips = (GTextField)GetChildAt(6);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_RewardRankListItem : GComponent{

        public Controller m_typeCtr;
        public GList m_itemList;
        public GTextField m_tips;
        public const string URL = "ui://e90mvc84tbz7n";

        public static UI_RewardRankListItem CreateInstance(){
            return (UI_RewardRankListItem)UIPackage.CreateObject("UI_BrawlPK","RewardRankListItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            m_typeCtr = this.GetControllerAt(0);
            // The item list is the first child, and child 1 is skipped before the tips text.
            m_itemList = (GList)GetChildAt(0);
            m_tips = (GTextField)GetChildAt(2);
        }
    }
}
namespace UI_BrawlPK {
    public class UI_brawlpkMatchTipsButton : GButton{

        public Controller m_stateCon;
        public Controller m_isShowDefaultHeadCon;
        public GLoader m_fightIcon;
        public GTextField m_timeText;
        public GTextField m_tipsText;
        public GComponent m_playerHead;
        public GLoader m_playerTouch;
        public GTextField m_playerName;
        public const string URL = "ui://e90mvc84soc421";

        public static UI_brawlpkMatchTipsButton CreateInstance(){
            return (UI_brawlpkMatchTipsButton)UIPackage.CreateObject("UI_BrawlPK","brawlpkMatchTipsButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // Controller 0 is skipped and binding starts at index 1, so m_stateCon is the second
            // controller on this button.
            m_stateCon = this.GetControllerAt(1);
            m_isShowDefaultHeadCon = this.GetControllerAt(2);
            m_fightIcon = (GLoader)GetChildAt(0);
            m_timeText = (GTextField)GetChildAt(2);
            m_tipsText = (GTextField)GetChildAt(3);
            // Children 4 to 7 are unbound; the head, a touch loader and the name follow at 8 to
            // 10.
            m_playerHead = (GComponent)GetChildAt(8);
            m_playerTouch = (GLoader)GetChildAt(9);
            m_playerName = (GTextField)GetChildAt(10);
        }
    }
}
namespace UI_BrawlPK {
    /// <summary>
    /// Derives from GComponent, not GButton, despite Button in its name, so it has no button
    /// behaviour of its own.
    /// </summary>
    public class UI_brawlpkPlayerMessageButton : GComponent{

        public Controller m_isweedoutCon;
        public GTextField m_name;
        public GTextField m_integralText;
        public GTextField m_serverName;
        public const string URL = "ui://e90mvc84soc42a";

        public static UI_brawlpkPlayerMessageButton CreateInstance(){
            return (UI_brawlpkPlayerMessageButton)UIPackage.CreateObject("UI_BrawlPK","brawlpkPlayerMessageButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml){
            base.ConstructFromXML(xml);
            
            // One controller and three text fields are bound; child 3, between the integral text
            // and the server name, is not.
            m_isweedoutCon = this.GetControllerAt(0);
            m_name = (GTextField)GetChildAt(1);
            m_integralText = (GTextField)GetChildAt(2);
            m_serverName = (GTextField)GetChildAt(4);
        }
    }
}
