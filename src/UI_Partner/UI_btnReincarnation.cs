/*
 * Button wrapper that binds its first child as a loader field once the base class has built it
 * from XML; CreateInstance creates it by package and resource name and casts it.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_btnReincarnation : GButton
    {
        public const string URL = "ui://kxxy0obgo4fb12";
        public GLoader m_btnReincarnation;

        public static UI_btnReincarnation CreateInstance()
        {
            return (UI_btnReincarnation)UIPackage.CreateObject("UI_Partner", "btnReincarnation");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btnReincarnation = (GLoader)GetChildAt(0);
        }
    }
}
