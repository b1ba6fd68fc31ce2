/*
 * Binds a UI_Equip item that is a GButton containing a nested button, a UI_Public item frame and a
 * name field, read from children 0 to 2.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the haceaccessButton component of UI_Equip.
    /// </summary>
    public class UI_haceaccessButton : FairyGUI.GButton
    {
        public FairyGUI.GButton m_goButton;
        public UI_Public.UI_ItemPublicFrame m_item;
        public FairyGUI.GTextField m_name;
        public const string URL = "ui://q3eqp8vxnehgy";

        public static UI_haceaccessButton CreateInstance()
        {
            return (UI_haceaccessButton)FairyGUI.UIPackage.CreateObject("UI_Equip", "haceaccessButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The nested button, item frame and name must stay at indices 0, 1 and 2 in the
            // package item for these casts to hold.
            m_goButton = (FairyGUI.GButton)GetChildAt(0);
            m_item = (UI_Public.UI_ItemPublicFrame)GetChildAt(1);
            m_name = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
