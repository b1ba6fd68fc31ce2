/*
 * Wraps manianEffectShade2 and holds its first transition as m_ani. Apart from the resource name
 * and URL, it matches UI_manianEffectShade1.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_manianEffectShade2 : GComponent
    {
        public FairyGUI.Transition m_ani;

        public const string URL = "ui://icm5cc7sr9wfrbgm";

        public static UI_manianEffectShade2 CreateInstance()
        {
            return (UI_manianEffectShade2)UIPackage.CreateObject("UI_LimitActivity", "manianEffectShade2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ani = GetTransitionAt(0);
        }
    }
}
