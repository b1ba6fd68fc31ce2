/*
 * Binds the ExclusiveVipWindow component of its own package: a button, a text input and a close
 * button, read from children 0 to 2.
 */
namespace UI_ExclusiveVip
{
    /// <summary>
    /// Binding of the ExclusiveVipWindow component of UI_ExclusiveVip.
    /// </summary>
    public class UI_ExclusiveVipWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_BtnCopy;
        public FairyGUI.GTextInput m_Input;
        public FairyGUI.GButton m_btnClose;
        public const string URL = "ui://x5vip2rdntzli";

        public static UI_ExclusiveVipWindow CreateInstance()
        {
            return (UI_ExclusiveVipWindow)FairyGUI.UIPackage.CreateObject("UI_ExclusiveVip", "ExclusiveVipWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_BtnCopy = (FairyGUI.GButton)GetChildAt(0);
            // Typed as GTextInput, so the user can edit its text and the caller can read it back.
            m_Input = (FairyGUI.GTextInput)GetChildAt(1);
            m_btnClose = (FairyGUI.GButton)GetChildAt(2);
        }
    }
}
