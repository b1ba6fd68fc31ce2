/*
 * Main partner detail view. CreateInstance builds it from the package, and ConstructFromXML binds
 * three controllers and twenty children by position into typed fields once the base class has
 * built the children from XML. Several children are themselves wrapper types: the name change,
 * position, reincarnation, add and default operation parts. Those types must be registered before
 * this view is constructed, or the casts throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerView : GComponent
    {
        public const string URL = "ui://kxxy0obgmfa23";
        public Controller m_timeShow;
        public Controller m_partnerExp;
        public Controller m_skillCtrl;
        public GLoader m_partnerNameBG;
        public GRichTextField m_partnerName;
        public GTextField m_partnerTime;
        public GList m_naturalAttrList;
        public GList m_AttrList;
        public UI_ChangeNameBtn m_btnChange;
        public UI_PartnerPosBtn m_btnPos;
        public GProgressBar m_expBar;
        public GTextField m_txtLevel;
        public UI_btnReincarnation m_btnReincarnation;
        public UI_btnAdd m_btnAdd;
        public GTextField m_txtExp;
        public GImage m_redAdd;
        public GImage m_redReborn;
        public GLabel m_skillShow;
        public GTextField m_txtSkillName;
        public GTextField m_txtSkillDesc;
        public GGroup m_skill;
        public GGroup m_noSkill;
        public UI_PartnerDefaultOP m_partnerOP;

        public static UI_PartnerView CreateInstance()
        {
            return (UI_PartnerView)UIPackage.CreateObject("UI_Partner", "PartnerView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_timeShow = GetControllerAt(0);
            m_partnerExp = GetControllerAt(1);
            m_skillCtrl = GetControllerAt(2);
            m_partnerNameBG = (GLoader)GetChildAt(0);
            m_partnerName = (GRichTextField)GetChildAt(1);
            // Indices 2 and 4 are skipped here, as are 16, 17 and 22 to 25 further down, so every
            // index below depends on the exact child order.
            m_partnerTime = (GTextField)GetChildAt(3);
            m_naturalAttrList = (GList)GetChildAt(5);
            m_AttrList = (GList)GetChildAt(6);
            m_btnChange = (UI_ChangeNameBtn)GetChildAt(7);
            m_btnPos = (UI_PartnerPosBtn)GetChildAt(8);
            m_expBar = (GProgressBar)GetChildAt(9);
            m_txtLevel = (GTextField)GetChildAt(10);
            m_btnReincarnation = (UI_btnReincarnation)GetChildAt(11);
            m_btnAdd = (UI_btnAdd)GetChildAt(12);
            m_txtExp = (GTextField)GetChildAt(13);
            m_redAdd = (GImage)GetChildAt(14);
            m_redReborn = (GImage)GetChildAt(15);
            // The field is typed GLabel, so child 18 must be a label component or this cast fails.
            m_skillShow = (GLabel)GetChildAt(18);
            m_txtSkillName = (GTextField)GetChildAt(19);
            m_txtSkillDesc = (GTextField)GetChildAt(20);
            m_skill = (GGroup)GetChildAt(21);
            m_noSkill = (GGroup)GetChildAt(26);
            // The default operation panel at index 27 is itself a wrapper whose own
            // ConstructFromXML binds its controllers and buttons while this view is being built.
            m_partnerOP = (UI_PartnerDefaultOP)GetChildAt(27);
        }
    }
}
