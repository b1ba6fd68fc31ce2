/*
 * A settings switch button with two controllers and two images, stored by position after the base
 * layout is built. UI_SystemSettingView holds eight of them.
 */
using FairyGUI;

namespace UI_SystemSetting
{
    public class UI_SettingSwicth : GButton
    {
        public Controller m_select;
        public Controller m_noAniSelect;
        public GImage m_aniPoint;
        public GImage m_noAniPoint;
        public const string URL = "ui://xgfzhdhxbls812";

        public static UI_SettingSwicth CreateInstance()
        {
            return (UI_SettingSwicth)UIPackage.CreateObject("UI_SystemSetting", "SettingSwicth");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller indices start at 1; the images are children 4 and 5.
            m_select = GetControllerAt(1);
            m_noAniSelect = GetControllerAt(2);
            m_aniPoint = (GImage)GetChildAt(4);
            m_noAniPoint = (GImage)GetChildAt(5);
        }
    }
}
