/*
 * Gives typed access to the four children of the EquipArtifactUpLevelSucceedWindow item, which has
 * no controllers, taking each child by its index.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipArtifactUpLevelSucceedWindow component of UI_Equip.
    /// </summary>
    public class UI_EquipArtifactUpLevelSucceedWindow : FairyGUI.GComponent
    {
        public FairyGUI.GList m_attriList;
        public FairyGUI.GButton m_back;
        public FairyGUI.GComponent m_item;
        public FairyGUI.GTextField m_itemName;
        public const string URL = "ui://q3eqp8vxn86uw";

        public static UI_EquipArtifactUpLevelSucceedWindow CreateInstance()
        {
            return (UI_EquipArtifactUpLevelSucceedWindow)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipArtifactUpLevelSucceedWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // If a child is inserted before index 0 in the layout, every later field shifts by
            // one, and the first cast that meets the wrong kind of object throws
            // InvalidCastException.
            m_attriList = (FairyGUI.GList)GetChildAt(0);
            m_back = (FairyGUI.GButton)GetChildAt(1);
            m_item = (FairyGUI.GComponent)GetChildAt(2);
            m_itemName = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
