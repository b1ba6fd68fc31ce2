/*
 * Extends GButton for the "UnbindingItem" item of UI_Common. It caches one controller and an inner
 * button once the base button has been built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_UnbindingItem : GButton
    {
        public Controller m_bingType;
        public GButton m_item;

        public const string URL = "ui://seamzlysrbjz9q";

        public static UI_UnbindingItem CreateInstance()
        {
            return (UI_UnbindingItem)UIPackage.CreateObject("UI_Common", "UnbindingItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Only the controller at index 1 is cached. Index 0 is not read here.
            m_bingType = GetControllerAt(1);
            m_item = (GButton)GetChildAt(0);
        }
    }
}
