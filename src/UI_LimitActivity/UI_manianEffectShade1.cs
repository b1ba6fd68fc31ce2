/*
 * Wraps the manianEffectShade1 component and keeps its first transition in m_ani. Callers can play
 * or stop that animation once the object is constructed.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_manianEffectShade1 : GComponent
    {
        public FairyGUI.Transition m_ani;

        public const string URL = "ui://icm5cc7sr9wfrbgk";

        public static UI_manianEffectShade1 CreateInstance()
        {
            return (UI_manianEffectShade1)UIPackage.CreateObject("UI_LimitActivity", "manianEffectShade1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ani = GetTransitionAt(0);
        }
    }
}
