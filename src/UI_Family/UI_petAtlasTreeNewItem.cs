/*
 * Binds a UI_Family GButton item with six controllers and four children, two of them nested
 * buttons; controllers 0 to 5 and children 0 to 3 are read by position once the base constructor
 * has built the component.
 */
namespace UI_Family
{
    /// <summary>
    /// Binding of the petAtlasTreeNewItem component of UI_Family.
    /// </summary>
    public class UI_petAtlasTreeNewItem : FairyGUI.GButton
    {
        public FairyGUI.GButton m_btn_add;
        public FairyGUI.GButton m_btn_remove;
        /// <summary>
        /// Controllers are not cast, so reordering them in the package silently rebinds these six
        /// fields instead of failing.
        /// </summary>
        public FairyGUI.Controller m_ctrl_btnState;
        public FairyGUI.Controller m_ctrl_enable;
        public FairyGUI.Controller m_ctrl_time;
        public FairyGUI.Controller m_expanded;
        public FairyGUI.Controller m_isNone;
        public FairyGUI.GTextField m_name;
        public FairyGUI.Controller m_raceStatus;
        public FairyGUI.GTextField m_txt_lock;
        public const string URL = "ui://afk6ipzjnenj8";

        public static UI_petAtlasTreeNewItem CreateInstance()
        {
            return (UI_petAtlasTreeNewItem)FairyGUI.UIPackage.CreateObject("UI_Family", "petAtlasTreeNewItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_btnState = GetControllerAt(0);
            m_ctrl_enable = GetControllerAt(1);
            m_ctrl_time = GetControllerAt(2);
            m_expanded = GetControllerAt(3);
            m_isNone = GetControllerAt(4);
            m_raceStatus = GetControllerAt(5);
            // m_btn_add and m_btn_remove are separate child buttons inside this button, at indices
            // 0 and 1.
            m_btn_add = (FairyGUI.GButton)GetChildAt(0);
            m_btn_remove = (FairyGUI.GButton)GetChildAt(1);
            m_name = (FairyGUI.GTextField)GetChildAt(2);
            m_txt_lock = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
