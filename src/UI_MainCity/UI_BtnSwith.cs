/*
 * Wraps the BtnSwith button and, after construction, exposes the image at child index 2 as
 * m_redPoint. The cast throws if that child is not an image.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_BtnSwith : GButton
    {
        public GImage m_redPoint;
        public const string URL = "ui://zd864f1gljribdt";

        public static UI_BtnSwith CreateInstance()
        {
            return (UI_BtnSwith)UIPackage.CreateObject("UI_MainCity", "BtnSwith");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_redPoint = (GImage)GetChildAt(2);
        }
    }
}
