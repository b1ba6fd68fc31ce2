/*
 * Binds three text fields of a UI_Equip item by child index; it has no controllers, so only the
 * child order in the package matters.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the equipArtifactUpAttriItem component of UI_Equip.
    /// </summary>
    public class UI_equipArtifactUpAttriItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_attri1;
        public FairyGUI.GTextField m_attri2;
        public FairyGUI.GTextField m_attriName;
        public const string URL = "ui://q3eqp8vxnbg1x";

        public static UI_equipArtifactUpAttriItem CreateInstance()
        {
            return (UI_equipArtifactUpAttriItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "equipArtifactUpAttriItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The two value fields come first, at 0 and 1, ahead of m_attriName at index 2.
            m_attri1 = (FairyGUI.GTextField)GetChildAt(0);
            m_attri2 = (FairyGUI.GTextField)GetChildAt(1);
            m_attriName = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
