/*
 * Binding for EquipArtifactDevelopView: an attribute list, a develop progress bar with a
 * UI_developProgressAddItem child, an item slot, name and tips texts, a material list, and
 * develop, left, right and up buttons. ConstructFromXML binds children 0 to 11 by index after the
 * base call, with no controllers.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the EquipArtifactDevelopView component of UI_Equip.
    /// </summary>
    public class UI_EquipArtifactDevelopView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_attriList;
        public FairyGUI.GProgressBar m_developBar;
        public UI_developProgressAddItem m_developProgressAddItem;
        public FairyGUI.GButton m_developUpLevelButton;
        public FairyGUI.GComponent m_item;
        public FairyGUI.GTextField m_itemName;
        public FairyGUI.GButton m_leftButton;
        public FairyGUI.GList m_materialList;
        public FairyGUI.GTextField m_oneAddDevelopBarText;
        public FairyGUI.GTextField m_refineTips;
        public FairyGUI.GButton m_rightButton;
        public FairyGUI.GButton m_upButton;
        public const string URL = "ui://q3eqp8vxnwt62";

        public static UI_EquipArtifactDevelopView CreateInstance()
        {
            return (UI_EquipArtifactDevelopView)FairyGUI.UIPackage.CreateObject("UI_Equip", "EquipArtifactDevelopView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_attriList = (FairyGUI.GList)GetChildAt(0);
            m_developBar = (FairyGUI.GProgressBar)GetChildAt(1);
            // UI_developProgressAddItem is the one binding-class child here, so its cast throws
            // unless that class is registered before this view is created.
            m_developProgressAddItem = (UI_developProgressAddItem)GetChildAt(2);
            m_developUpLevelButton = (FairyGUI.GButton)GetChildAt(3);
            m_item = (FairyGUI.GComponent)GetChildAt(4);
            m_itemName = (FairyGUI.GTextField)GetChildAt(5);
            m_leftButton = (FairyGUI.GButton)GetChildAt(6);
            m_materialList = (FairyGUI.GList)GetChildAt(7);
            // m_oneAddDevelopBarText sits at index 8, between the material list and the refine
            // tips. Inserting a child earlier in the package shifts it and every later index.
            m_oneAddDevelopBarText = (FairyGUI.GTextField)GetChildAt(8);
            m_refineTips = (FairyGUI.GTextField)GetChildAt(9);
            m_rightButton = (FairyGUI.GButton)GetChildAt(10);
            m_upButton = (FairyGUI.GButton)GetChildAt(11);
        }
    }
}
