/*
 * Typed binding for the BattleWindow component of UI_Battle, which gathers many child panels,
 * lists and text fields as typed fields. CreateInstance builds it through FairyGUI, which calls
 * ConstructFromXML. That method lets the base class build everything, then reads four controllers
 * and twenty-one children by position. Ten of those children are cast to other UI_Battle binding
 * classes, so all of them must be registered through BindAll before the window is created.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the BattleWindow component of UI_Battle.
    /// </summary>
    public class UI_BattleWindow : FairyGUI.GComponent
    {
        public UI_BtnAutoOrder m_BtnAutoOrder;
        public FairyGUI.GList m_BtnPetS3List1;
        public FairyGUI.GList m_BtnS3List1;
        public FairyGUI.GList m_BtnS3List2;
        public FairyGUI.GButton m_back;
        public UI_BuffTips m_buffTips;
        public FairyGUI.Controller m_ctrl_btnState;
        public FairyGUI.Controller m_ctrl_pause;
        public UI_GlobalBuff m_globalBuff;
        public UI_ItemBagPanel m_itemPanel;
        public UI_PetPanelS3 m_petPanel;
        public UI_PetSkillPanel m_petSkillPanel2;
        public FairyGUI.GList m_recordBtnList;
        public FairyGUI.Controller m_recordCtrl;
        public FairyGUI.Controller m_recordPlayCtrl;
        public UI_RoundBar m_roundBar;
        public UI_RoundTips m_roundTips;
        public UI_SelectOrderPanel m_selectOrderPanel;
        public FairyGUI.GTextField m_selectTargetTips;
        public FairyGUI.GTextField m_selectTips;
        public UI_SkillPanel m_skillPanel;
        public FairyGUI.GTextField m_timeTips;
        public FairyGUI.GTextField m_timedownLable;
        public FairyGUI.GTextField m_timerCounter;
        public FairyGUI.GComponent m_tipsItem;
        public const string URL = "ui://z3vqi2mxn5g0r";

        public static UI_BattleWindow CreateInstance()
        {
            return (UI_BattleWindow)FairyGUI.UIPackage.CreateObject("UI_Battle", "BattleWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers 0 to 3 must match the component's controller order. They all share the
            // Controller type, so a swap would give each field another controller without any
            // error.
            m_ctrl_btnState = GetControllerAt(0);
            m_ctrl_pause = GetControllerAt(1);
            m_recordCtrl = GetControllerAt(2);
            m_recordPlayCtrl = GetControllerAt(3);
            // Children 0 to 20 are read in the component's child order. A reorder makes the typed
            // casts throw, but the several GList and GTextField fields share a type and can swap
            // silently.
            m_BtnAutoOrder = (UI_BtnAutoOrder)GetChildAt(0);
            m_BtnPetS3List1 = (FairyGUI.GList)GetChildAt(1);
            m_BtnS3List1 = (FairyGUI.GList)GetChildAt(2);
            m_BtnS3List2 = (FairyGUI.GList)GetChildAt(3);
            m_back = (FairyGUI.GButton)GetChildAt(4);
            m_buffTips = (UI_BuffTips)GetChildAt(5);
            m_globalBuff = (UI_GlobalBuff)GetChildAt(6);
            m_itemPanel = (UI_ItemBagPanel)GetChildAt(7);
            m_petPanel = (UI_PetPanelS3)GetChildAt(8);
            m_petSkillPanel2 = (UI_PetSkillPanel)GetChildAt(9);
            m_recordBtnList = (FairyGUI.GList)GetChildAt(10);
            m_roundBar = (UI_RoundBar)GetChildAt(11);
            m_roundTips = (UI_RoundTips)GetChildAt(12);
            m_selectOrderPanel = (UI_SelectOrderPanel)GetChildAt(13);
            m_selectTargetTips = (FairyGUI.GTextField)GetChildAt(14);
            m_selectTips = (FairyGUI.GTextField)GetChildAt(15);
            m_skillPanel = (UI_SkillPanel)GetChildAt(16);
            m_timeTips = (FairyGUI.GTextField)GetChildAt(17);
            m_timedownLable = (FairyGUI.GTextField)GetChildAt(18);
            m_timerCounter = (FairyGUI.GTextField)GetChildAt(19);
            m_tipsItem = (FairyGUI.GComponent)GetChildAt(20);
        }
    }
}
