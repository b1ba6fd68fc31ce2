/*
 * Same shape as UI_ComContentTips but for the ComPrivacyTips resource: the list at child index 0
 * is exposed as m_list once construction completes.
 */
namespace UI_Login
{
    public class UI_ComPrivacyTips : FairyGUI.GComponent
    {
        public FairyGUI.GList m_list;
        public const string URL = "ui://5ypvdcdqrh6120";

        public static UI_ComPrivacyTips CreateInstance()
        {
            return (UI_ComPrivacyTips)FairyGUI.UIPackage.CreateObject("UI_Login", "ComPrivacyTips");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_list = (FairyGUI.GList)GetChildAt(0);
        }
    }
}
