/*
 * Binds the large generated FairyGUI pet detail panel: three controllers and twenty-two children
 * covering texts, buttons, loaders, lists and nested components. UI_petRankingView reaches it
 * through a typed field. ConstructFromXML only caches references and sets no values. Unbound
 * children, for example 8 to 12 and 20 to 26, are left as the layout defines them.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_petDataCom : GComponent
    {
        /// <summary>
        /// Three controllers are bound at indices 0 to 2, and nothing here ties them to the
        /// children below.
        /// </summary>
        public Controller m_isEquip;
        public Controller m_isRebirth;
        public Controller m_petNatureLockState;
        public GTextField m_petName;
        public GButton m_magnifierButton;
        public GButton m_previousNameButton;
        public GButton m_petBloodTypeButton;
        /// <summary>
        /// m_comNatureInfo, m_petModel and m_petAptitudeTextItem are typed only as GComponent, so
        /// their inner parts must be fetched from them by child lookups.
        /// </summary>
        public GComponent m_comNatureInfo;
        public GList m_attriList;
        public GTextField m_title;
        public GTextField m_allGrowUp;
        public GRichTextField m_commonFighThing;
        public GLoader m_icon;
        public GRichTextField m_lingShiText;
        public GList m_equipList;
        public GList m_equipAttriList;
        public GTextField m_lv;
        public GButton m_equipCutButton;
        public GComponent m_petModel;
        public GRichTextField m_equipFighting;
        public GRichTextField m_equipGrowUp;
        public GLoader m_petNature;
        public GComponent m_petAptitudeTextItem;
        public GButton m_gradeButton;
        public GButton m_isRank;
        public const string URL = "ui://6a4kv0rzfvpjg";

        public static UI_petDataCom CreateInstance()
        {
            return (UI_petDataCom)UIPackage.CreateObject("UI_Ranking", "petDataCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isEquip = GetControllerAt(0);
            m_isRebirth = GetControllerAt(1);
            m_petNatureLockState = GetControllerAt(2);
            m_petName = (GTextField)GetChildAt(2);
            m_magnifierButton = (GButton)GetChildAt(4);
            m_previousNameButton = (GButton)GetChildAt(5);
            m_petBloodTypeButton = (GButton)GetChildAt(6);
            m_comNatureInfo = (GComponent)GetChildAt(7);
            // A GList like this one is filled through numItems with an itemRenderer or by adding
            // items; the binding itself adds none.
            m_attriList = (GList)GetChildAt(13);
            m_title = (GTextField)GetChildAt(14);
            m_allGrowUp = (GTextField)GetChildAt(15);
            // Plain values use GTextField and marked-up texts use GRichTextField. Changing a
            // child's text type in the editor breaks the matching cast.
            m_commonFighThing = (GRichTextField)GetChildAt(17);
            m_icon = (GLoader)GetChildAt(18);
            m_lingShiText = (GRichTextField)GetChildAt(19);
            m_equipList = (GList)GetChildAt(27);
            m_equipAttriList = (GList)GetChildAt(30);
            // Indices jump from 19 to 27, 30, 33 and 36, so any child inserted earlier in the
            // layout shifts every later binding.
            m_lv = (GTextField)GetChildAt(33);
            m_equipCutButton = (GButton)GetChildAt(36);
            m_petModel = (GComponent)GetChildAt(37);
            m_equipFighting = (GRichTextField)GetChildAt(42);
            m_equipGrowUp = (GRichTextField)GetChildAt(43);
            m_petNature = (GLoader)GetChildAt(45);
            m_petAptitudeTextItem = (GComponent)GetChildAt(46);
            m_gradeButton = (GButton)GetChildAt(47);
            // m_isRank is bound as a GButton, unlike the controller of the same name in
            // UI_RankingPlayerName.
            m_isRank = (GButton)GetChildAt(48);
        }
    }
}
