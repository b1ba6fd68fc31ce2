/*
 * An element button that stores its controller at index 0. UI_PetPartMessageShow embeds two of
 * these, so this URL must be registered before that parent is built.
 */
using FairyGUI;

namespace UI_StoreHouse
{
    public class UI_elementAttriButton : GButton
    {
        public Controller m_enementCon;
        public const string URL = "ui://pp3mctans6qle";

        public static UI_elementAttriButton CreateInstance()
        {
            return (UI_elementAttriButton)UIPackage.CreateObject("UI_StoreHouse", "elementAttriButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_enementCon = GetControllerAt(0);
        }
    }
}
