/*
 * Wraps the ComBuffitem component and binds its loader, the child at index 1, to m_icon.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComBuffitem : GComponent
    {
        public GLoader m_icon;
        public const string URL = "ui://zd864f1gqhg215j";

        public static UI_ComBuffitem CreateInstance()
        {
            return (UI_ComBuffitem)UIPackage.CreateObject("UI_MainCity", "ComBuffitem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Only one child is bound here; index 0 can still be reached through GetChildAt.
            m_icon = (GLoader)GetChildAt(1);
        }
    }
}
