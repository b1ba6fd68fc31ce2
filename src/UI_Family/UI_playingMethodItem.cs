/*
 * Binds a UI_Family item with two controllers, two text fields and a button, read by index after
 * the base class has built the children.
 */
namespace UI_Family
{
    /// <summary>
    /// Binding of the playingMethodItem component of UI_Family.
    /// </summary>
    public class UI_playingMethodItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_WelfareAndActivity;
        public FairyGUI.Controller m_isType;
        public FairyGUI.GTextField m_itemTitle;
        public FairyGUI.GTextField m_messageTitle;
        public FairyGUI.GButton m_studyButton;
        public const string URL = "ui://afk6ipzjn1i6g";

        public static UI_playingMethodItem CreateInstance()
        {
            return (UI_playingMethodItem)FairyGUI.UIPackage.CreateObject("UI_Family", "playingMethodItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Both controllers come back untyped as Controller, so their pages are defined only in
            // the package item.
            m_WelfareAndActivity = GetControllerAt(0);
            m_isType = GetControllerAt(1);
            m_itemTitle = (FairyGUI.GTextField)GetChildAt(0);
            m_messageTitle = (FairyGUI.GTextField)GetChildAt(1);
            // The button at child 2 is the only interactive child bound here.
            m_studyButton = (FairyGUI.GButton)GetChildAt(2);
        }
    }
}
