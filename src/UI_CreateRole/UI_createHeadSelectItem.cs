/*
 * Extends GButton for the "createHeadSelectItem" item of UI_CreateRole and caches its head-icon
 * loader.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_createHeadSelectItem : GButton
    {
        public GLoader m_headicon;

        public const string URL = "ui://vs0o8m36kj0o40";

        public static UI_createHeadSelectItem CreateInstance()
        {
            return (UI_createHeadSelectItem)UIPackage.CreateObject("UI_CreateRole", "createHeadSelectItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The cast requires child 0 to be a GLoader.
            m_headicon = (GLoader)GetChildAt(0);
        }
    }
}
