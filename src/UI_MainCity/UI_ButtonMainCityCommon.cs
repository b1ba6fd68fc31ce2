/*
 * Wraps the ButtonMainCityCommon button, binding three controllers and four children by index when
 * FairyGUI constructs it. Child 7 is cast to UI_familyBossBattleTipsButton, which works only if
 * that type's extension is registered before this component is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ButtonMainCityCommon : GButton
    {
        public FairyGUI.Controller m_titleIcon;
        public FairyGUI.Controller m_ctrl_bg;
        public FairyGUI.Controller m_ctrlFamilyBoss;
        public GLoader m_titleicon;
        public GImage m_redPoint;
        public GTextField m_timeText;
        public UI_familyBossBattleTipsButton m_familyBossBtn;
        public const string URL = "ui://zd864f1gvohzd0";

        public static UI_ButtonMainCityCommon CreateInstance()
        {
            return (UI_ButtonMainCityCommon)UIPackage.CreateObject("UI_MainCity", "ButtonMainCityCommon");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // m_titleIcon is the controller, while m_titleicon below is the loader; the two names
            // differ only in case.
            m_titleIcon = GetControllerAt(1);
            m_ctrl_bg = GetControllerAt(2);
            m_ctrlFamilyBoss = GetControllerAt(3);
            m_titleicon = (GLoader)GetChildAt(4);
            m_redPoint = (GImage)GetChildAt(5);
            m_timeText = (GTextField)GetChildAt(6);
            m_familyBossBtn = (UI_familyBossBattleTipsButton)GetChildAt(7);
        }
    }
}
