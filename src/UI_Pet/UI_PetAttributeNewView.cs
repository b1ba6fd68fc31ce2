/*
 * Holds a view component's four controllers and fourteen children in typed fields. CreateInstance
 * gets it from UIPackage under the cast that BindAll makes possible. ConstructFromXML fills the
 * fields by index once FairyGUI has built the children.
 */
using FairyGUI;
namespace UI_Pet
{
    public class UI_PetAttributeNewView : GComponent
    {
        public Controller m_attriTypeCon;
        public Controller m_battleOrRestCon;
        public Controller m_rideOrRestCon;
        public Controller m_isShowRideButton;
        public GTextField m_level;
        public GProgressBar m_expPro;
        public GButton m_expAddLoyal;
        public GList m_natureList;
        public GList m_basicsAttriList;
        public GTextField m_lingShiText;
        public GButton m_itemAddLoyal;
        public GButton m_outBoundBtn;
        public GButton m_riDingBtn;
        public GList m_advancedAttriList;
        public GButton m_fosterMMButton;
        public GTextField m_noAttr;
        public GTextField m_noNature;
        public GButton m_lingShiTips;
        public const string URL = "ui://cgim7o6ccc39ben";
        public static UI_PetAttributeNewView CreateInstance()
        {
            return (UI_PetAttributeNewView)UIPackage.CreateObject("UI_Pet", "PetAttributeNewView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers 0 to 3 are numbered separately from children. All four share the
            // Controller type, so reordering controllers in the layout swaps what these fields
            // control without any error.
            m_attriTypeCon = GetControllerAt(0);
            m_battleOrRestCon = GetControllerAt(1);
            m_rideOrRestCon = GetControllerAt(2);
            m_isShowRideButton = GetControllerAt(3);
            m_level = (GTextField)GetChildAt(0);
            m_expPro = (GProgressBar)GetChildAt(1);
            m_expAddLoyal = (GButton)GetChildAt(2);
            m_natureList = (GList)GetChildAt(3);
            // Children 4 to 6 and 10 get no field but still hold positions, so every later index
            // relies on them staying in place.
            m_basicsAttriList = (GList)GetChildAt(7);
            m_lingShiText = (GTextField)GetChildAt(8);
            m_itemAddLoyal = (GButton)GetChildAt(9);
            m_outBoundBtn = (GButton)GetChildAt(11);
            m_riDingBtn = (GButton)GetChildAt(12);
            m_advancedAttriList = (GList)GetChildAt(13);
            m_fosterMMButton = (GButton)GetChildAt(14);
            m_noAttr = (GTextField)GetChildAt(15);
            m_noNature = (GTextField)GetChildAt(16);
            m_lingShiTips = (GButton)GetChildAt(17);
        }
    }
}
