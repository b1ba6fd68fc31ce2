/*
 * Wraps the GmItem resource and exposes two loaders and a text field, which ConstructFromXML binds
 * to children 0 to 2. CreateInstance depends on UI_GMBinder.BindAll having mapped this URL to the
 * class.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_GM
{
    public class UI_GmItem : GComponent
    {
        public GLoader m_GmBtn;
        public GLoader m_GmBtn2;
        public GTextField m_GmText;

        public const string URL = "ui://u39taffbkvxk3";

        public static UI_GmItem CreateInstance()
        {
            return (UI_GmItem)UIPackage.CreateObject("UI_GM", "GmItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_GmBtn = (GLoader)GetChildAt(0);
            m_GmBtn2 = (GLoader)GetChildAt(1);
            m_GmText = (GTextField)GetChildAt(2);
        }
    }
}
