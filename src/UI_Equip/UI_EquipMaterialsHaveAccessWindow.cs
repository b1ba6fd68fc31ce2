/*
 * Binds the two children of the EquipMaterialsHaveAccessWindow item, a list at index 0 and a
 * button at index 1, with no controllers.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipMaterialsHaveAccessWindow component of UI_Equip.
    /// </summary>
    public class UI_EquipMaterialsHaveAccessWindow : FairyGUI.GComponent
    {
        public FairyGUI.GList m_accessList;
        public FairyGUI.GButton m_closeButton;
        public const string URL = "ui://q3eqp8vxnaban";

        public static UI_EquipMaterialsHaveAccessWindow CreateInstance()
        {
            return (UI_EquipMaterialsHaveAccessWindow)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipMaterialsHaveAccessWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Reversing the two children in the layout makes this first cast throw, because a
            // button cannot be cast to GList.
            m_accessList = (FairyGUI.GList)GetChildAt(0);
            m_closeButton = (FairyGUI.GButton)GetChildAt(1);
        }
    }
}
