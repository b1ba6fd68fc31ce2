/*
 * Binds a window component's two controllers and fifteen children to typed public fields.
 * CreateInstance gets the object from UIPackage, where it comes back as this class because
 * UI_PetBinder.BindAll registered URL for it. Once FairyGUI has built the item's children and
 * controllers, it calls ConstructFromXML, which caches each of them by position.
 */
using FairyGUI;
namespace UI_Pet
{
    public class UI_PetAtlasNewWindow : GComponent
    {
        public Controller m_isRideCon;
        public Controller m_getPath;
        public GButton m_Bg;
        public GComponent m_cnt_resource;
        public GTree m_petList;
        public GTextField m_petName;
        public GList m_petNature;
        public GComponent m_petModel;
        public GButton m_getButton;
        public GTextField m_growUp1;
        public GTextField m_growUp2;
        public GList m_attriList1;
        public GList m_attriList2;
        public GList m_attriList3;
        public GList m_attriList4;
        public GButton m_gradeButton;
        public GTextField m_getPathText;
        public const string URL = "ui://cgim7o6ccc39bey";
        public static UI_PetAtlasNewWindow CreateInstance()
        {
            // The cast works only after BindAll has registered URL. An object created before that
            // has a base FairyGUI type, so the cast throws InvalidCastException.
            return (UI_PetAtlasNewWindow)UIPackage.CreateObject("UI_Pet", "PetAtlasNewWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isRideCon = GetControllerAt(0);
            m_getPath = GetControllerAt(1);
            // Indices follow the child order in the published layout, and skipped positions such
            // as 3 and 5 still count. Moving a child there gives a field the wrong child or
            // throws, either from the cast or from GetChildAt past the end.
            m_Bg = (GButton)GetChildAt(0);
            m_cnt_resource = (GComponent)GetChildAt(1);
            m_petList = (GTree)GetChildAt(2);
            m_petName = (GTextField)GetChildAt(4);
            m_petNature = (GList)GetChildAt(7);
            m_petModel = (GComponent)GetChildAt(9);
            m_getButton = (GButton)GetChildAt(24);
            m_growUp1 = (GTextField)GetChildAt(25);
            m_growUp2 = (GTextField)GetChildAt(26);
            m_attriList1 = (GList)GetChildAt(27);
            m_attriList2 = (GList)GetChildAt(28);
            m_attriList3 = (GList)GetChildAt(29);
            m_attriList4 = (GList)GetChildAt(30);
            m_gradeButton = (GButton)GetChildAt(34);
            m_getPathText = (GTextField)GetChildAt(38);
        }
    }
}
