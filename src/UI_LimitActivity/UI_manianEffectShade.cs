/*
 * Exposes the first transition of an effect component in the UI_LimitActivity package as m_ani.
 */
namespace UI_LimitActivity
{
    public class UI_manianEffectShade : FairyGUI.GComponent
    {
        public FairyGUI.Transition m_ani;
        public const string URL = "ui://icm5cc7sr9wfrbgj";

        public static UI_manianEffectShade CreateInstance() 
        {
            return (UI_manianEffectShade)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "manianEffectShade");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Transition index 0 is bound; the component has no child fields.
            m_ani = GetTransitionAt(0);
        }
    }
}
