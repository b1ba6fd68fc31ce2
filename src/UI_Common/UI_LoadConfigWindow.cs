/*
 * Wraps the "LoadConfigWindow" item of UI_Common. It caches a background loader, two text fields,
 * a progress bar and a transition once the base builder has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_LoadConfigWindow : GComponent
    {
        public GLoader m_img_bg;
        public GTextField m_txt_pro;
        public GProgressBar m_progressBar;
        public GTextField m_txt2;
        public Transition m_ani;

        public const string URL = "ui://seamzlysn9gd76";

        public static UI_LoadConfigWindow CreateInstance()
        {
            return (UI_LoadConfigWindow)UIPackage.CreateObject("UI_Common", "LoadConfigWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_img_bg = (GLoader)GetChildAt(0);
            m_txt_pro = (GTextField)GetChildAt(1);
            m_progressBar = (GProgressBar)GetChildAt(2);
            m_txt2 = (GTextField)GetChildAt(3);
            // Transitions have their own index list, separate from children, so index 0 here is
            // the component's first transition, not child 0.
            m_ani = GetTransitionAt(0);
        }
    }
}
