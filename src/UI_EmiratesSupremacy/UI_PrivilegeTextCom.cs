/*
 * Binding for PrivilegeTextCom, a component whose only bound child is the m_content text field at
 * index 0.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the PrivilegeTextCom component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_PrivilegeTextCom : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_content;
        public const string URL = "ui://5wa6r3o7n1ubf";

        public static UI_PrivilegeTextCom CreateInstance()
        {
            // The cast to this class succeeds only after UI_EmiratesSupremacyBinder.BindAll has
            // registered URL.
            return (UI_PrivilegeTextCom)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "PrivilegeTextCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (FairyGUI.GTextField)GetChildAt(0);
        }
    }
}
