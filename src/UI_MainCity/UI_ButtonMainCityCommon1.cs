/*
 * Binds the ButtonMainCityCommon1 button to the same fields and indices as the
 * ButtonMainCityCommon wrapper, but under its own URL and package item. The cast at index 7 to
 * UI_familyBossBattleTipsButton needs that type's extension registered before construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ButtonMainCityCommon1 : GButton
    {
        public FairyGUI.Controller m_titleIcon;
        public FairyGUI.Controller m_ctrl_bg;
        public FairyGUI.Controller m_ctrlFamilyBoss;
        public GLoader m_titleicon;
        public GImage m_redPoint;
        public GTextField m_timeText;
        public UI_familyBossBattleTipsButton m_familyBossBtn;
        public const string URL = "ui://zd864f1g705ubhf";

        public static UI_ButtonMainCityCommon1 CreateInstance()
        {
            return (UI_ButtonMainCityCommon1)UIPackage.CreateObject("UI_MainCity", "ButtonMainCityCommon1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_titleIcon = GetControllerAt(1);
            m_ctrl_bg = GetControllerAt(2);
            m_ctrlFamilyBoss = GetControllerAt(3);
            m_titleicon = (GLoader)GetChildAt(4);
            m_redPoint = (GImage)GetChildAt(5);
            m_timeText = (GTextField)GetChildAt(6);
            // Children 0 to 3 are not bound, and any shift in the layout breaks these fixed
            // indices.
            m_familyBossBtn = (UI_familyBossBattleTipsButton)GetChildAt(7);
        }
    }
}
