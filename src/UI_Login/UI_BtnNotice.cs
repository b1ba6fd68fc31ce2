/*
 * Button from the UI_Login package that exposes its red-point image, the child at index 3, as a
 * typed field for callers.
 */
namespace UI_Login
{
    public class UI_BtnNotice : FairyGUI.GButton
    {
        public FairyGUI.GImage m_redPoint;
        public const string URL = "ui://5ypvdcdql1k63v";

        public static UI_BtnNotice CreateInstance()
        {
            return (UI_BtnNotice)FairyGUI.UIPackage.CreateObject("UI_Login", "BtnNotice");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_redPoint = (FairyGUI.GImage)GetChildAt(3);
        }
    }
}
