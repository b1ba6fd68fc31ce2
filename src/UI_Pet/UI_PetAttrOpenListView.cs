/*
 * Caches one controller and two lists after FairyGUI builds the component, whether it is made
 * through CreateInstance or as child 3 of UI_PetAttributeModifyWindow.
 */
using FairyGUI;
namespace UI_Pet
{
    public class UI_PetAttrOpenListView : GComponent
    {
        public Controller m_hasPetCtrl;
        public GList m_raceList;
        public GList m_petList;
        public const string URL = "ui://cgim7o6cj2l3kf";
        public static UI_PetAttrOpenListView CreateInstance()
        {
            return (UI_PetAttrOpenListView)UIPackage.CreateObject("UI_Pet", "PetAttrOpenListView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_hasPetCtrl = GetControllerAt(0);
            m_raceList = (GList)GetChildAt(1);
            // Child 2 is skipped, so the second list sits at index 3.
            m_petList = (GList)GetChildAt(3);
        }
    }
}
