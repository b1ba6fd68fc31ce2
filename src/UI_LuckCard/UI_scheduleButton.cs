/*
 * Progress bar subclass, not a button despite its name, that binds the text field at child index 3
 * as m_num; UI_LuckCardWindow holds one as m_scheduleButton.
 */
namespace UI_LuckCard
{
    public class UI_scheduleButton : FairyGUI.GProgressBar
    {
        public FairyGUI.GTextField m_num;
        public const string URL = "ui://8zj8s8drr5g59m";

        public static UI_scheduleButton CreateInstance()
        {
            return (UI_scheduleButton)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "scheduleButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_num = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
