/*
 * Wraps a UI_Equip item holding three text fields, one controller and a nested
 * UI_artifactDevelopAttriPro bar, all looked up by position after the base class has built the
 * children.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the artifactDevelopAttriItem component of UI_Equip.
    /// </summary>
    public class UI_artifactDevelopAttriItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_addAttriText;
        public FairyGUI.GTextField m_attriName;
        public UI_artifactDevelopAttriPro m_attriPro;
        public FairyGUI.Controller m_isShowAdd;
        public FairyGUI.GTextField m_maxAttriText;
        public const string URL = "ui://q3eqp8vxnudkf";

        public static UI_artifactDevelopAttriItem CreateInstance()
        {
            return (UI_artifactDevelopAttriItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "artifactDevelopAttriItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children are numbered in separate lists, so controller 0 and child 0
            // are different objects.
            m_isShowAdd = GetControllerAt(0);
            m_addAttriText = (FairyGUI.GTextField)GetChildAt(0);
            m_attriName = (FairyGUI.GTextField)GetChildAt(1);
            // Cast to the package's own progress-bar binding, so its m_addAttriBar is reachable
            // through this field.
            m_attriPro = (UI_artifactDevelopAttriPro)GetChildAt(2);
            m_maxAttriText = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
