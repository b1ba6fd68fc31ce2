/*
 * Wraps a UI_CreateRole package component with four village buttons, title and description text, a
 * back loader and an OK button. CreateInstance builds it from the package, and ConstructFromXML
 * then stores each child in a field by its index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_BirthWindow : GComponent
    {
        public GImage m_Scenes2;
        public GLoader m_btn_back;
        public UI_VillageName m_btn_village1;
        public UI_VillageName m_btn_village4;
        public UI_VillageName m_btn_village3;
        public UI_VillageName m_btn_village2;
        public GTextField m_txt_title;
        public GTextField m_txt_desc;
        public GButton m_btn_ok;
        public const string URL = "ui://vs0o8m36txuhk";

        public static UI_BirthWindow CreateInstance()
        {
            return (UI_BirthWindow)UIPackage.CreateObject("UI_CreateRole", "BirthWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Scenes2 = (GImage)GetChildAt(0);
            m_btn_back = (GLoader)GetChildAt(2);
            // The village children are cast to UI_VillageName, so that class must be registered
            // for their package item, as BindAll does, or the cast throws. The field names do not
            // follow index order: index 6 is village4 and index 8 is village2. Indices 1, 3, 4, 9
            // and 10 are not bound.
            m_btn_village1 = (UI_VillageName)GetChildAt(5);
            m_btn_village4 = (UI_VillageName)GetChildAt(6);
            m_btn_village3 = (UI_VillageName)GetChildAt(7);
            m_btn_village2 = (UI_VillageName)GetChildAt(8);
            m_txt_title = (GTextField)GetChildAt(11);
            m_txt_desc = (GTextField)GetChildAt(12);
            m_btn_ok = (GButton)GetChildAt(13);
        }
    }
}
