/*
 * Wraps a window whose ConstructFromXML caches one controller and five children. Two of these
 * children are the nested views UI_PetAttrOpenListView and UI_PetAttrModifyView, which are already
 * constructed with their own fields set.
 */
using FairyGUI;
namespace UI_Pet
{
    public class UI_PetAttributeModifyWindow : GComponent
    {
        public Controller m_pageType;
        public GButton m_closeBtn;
        public UI_PetAttrOpenListView m_petListView;
        public UI_PetAttrModifyView m_petAttrView;
        public GList m_pageList;
        public GButton m_name;
        public const string URL = "ui://cgim7o6cj2l3kc";
        public static UI_PetAttributeModifyWindow CreateInstance()
        {
            return (UI_PetAttributeModifyWindow)UIPackage.CreateObject("UI_Pet", "PetAttributeModifyWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_pageType = GetControllerAt(0);
            m_closeBtn = (GButton)GetChildAt(2);
            // These two casts hold only if BindAll has registered both nested URLs before the
            // window is created. Children 0 and 1 get no field.
            m_petListView = (UI_PetAttrOpenListView)GetChildAt(3);
            m_petAttrView = (UI_PetAttrModifyView)GetChildAt(4);
            m_pageList = (GList)GetChildAt(5);
            m_name = (GButton)GetChildAt(6);
        }
    }
}
