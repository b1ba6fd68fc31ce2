/*
 * Binds the controls of a generated FairyGUI application panel to typed fields that game code can
 * use. CreateInstance asks the package to build the component. While building it, FairyGUI calls
 * ConstructFromXML, which lets the base class create the children and controllers and then caches
 * four controllers and eleven children by position. The fields stay null until that step has run.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupApplyView : GComponent
    {
        public Controller m_isShowRecordCon;
        public Controller m_isapply;
        public Controller m_pvpType;
        public Controller m_sessionNumberCon;
        public GTextField m_sportsText;
        public GLoader m_recordButton;
        public GLabel m_gameTime;
        public GTextField m_pvpTypeText;
        public GList m_warCommuniqueList;
        public GTextField m_applyTime;
        public GButton m_applyButton;
        public GButton m_applyButtonOne;
        public GTextField m_myIntegral;
        public GTextField m_applyMemberText;
        public GButton m_cancelButton;
        public const string URL = "ui://qfwrcxi9jktc7q";

        public static UI_GlodCupApplyView CreateInstance()
        {
            // The explicit cast throws InvalidCastException if the package item was not created as
            // this class.
            return (UI_GlodCupApplyView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupApplyView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call must come first, because it builds the controllers and child list that
            // the index lookups below read.
            base.ConstructFromXML(xml);

            m_isShowRecordCon = GetControllerAt(0);
            m_isapply = GetControllerAt(1);
            m_pvpType = GetControllerAt(2);
            m_sessionNumberCon = GetControllerAt(3);
            // Child indices follow display order in the published layout and skip unbound children
            // such as 0, 1 and 3. Reordering the layout in the editor shifts them, and then a cast
            // throws or a field binds the wrong object.
            m_sportsText = (GTextField)GetChildAt(2);
            m_recordButton = (GLoader)GetChildAt(4);
            m_gameTime = (GLabel)GetChildAt(9);
            m_pvpTypeText = (GTextField)GetChildAt(11);
            m_warCommuniqueList = (GList)GetChildAt(16);
            m_applyTime = (GTextField)GetChildAt(19);
            m_applyButton = (GButton)GetChildAt(20);
            m_applyButtonOne = (GButton)GetChildAt(21);
            m_myIntegral = (GTextField)GetChildAt(23);
            m_applyMemberText = (GTextField)GetChildAt(28);
            m_cancelButton = (GButton)GetChildAt(32);
        }
    }
}
