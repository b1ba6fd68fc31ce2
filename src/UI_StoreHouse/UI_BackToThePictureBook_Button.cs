/*
 * A button that stores only its controller at index 1 after the base layout is built.
 * CreateInstance's cast needs this URL to be registered, which UI_StoreHouseBinder.BindAll does.
 */
using FairyGUI;

namespace UI_StoreHouse
{
    public class UI_BackToThePictureBook_Button : GButton
    {
        public Controller m_button_title;
        public const string URL = "ui://pp3mctans6qlc";

        public static UI_BackToThePictureBook_Button CreateInstance()
        {
            return (UI_BackToThePictureBook_Button)UIPackage.CreateObject("UI_StoreHouse", "BackToThePictureBook_Button");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_button_title = GetControllerAt(1);
        }
    }
}
