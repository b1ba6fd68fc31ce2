/*
 * Mirrors UI_lotteryBottleButton but moves the shade to child 1 and adds the button's first
 * transition as m_t0.
 */
namespace UI_LimitActivity
{
    public class UI_lotteryBottleButton1 : FairyGUI.GButton
    {
        public FairyGUI.Controller m_ctrl_bg;
        public UI_waterEffectShade m_progressBar;
        public FairyGUI.Transition m_t0;
        public const string URL = "ui://icm5cc7sh7jbrbhc";

        public static UI_lotteryBottleButton1 CreateInstance() 
        {
            return (UI_lotteryBottleButton1)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "lotteryBottleButton1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The second controller, index 1, is bound, as in UI_lotteryBottleButton.
            m_ctrl_bg = GetControllerAt(1);
            // Here the shade is child 1, not 0, so the two button classes cannot share their index
            // bindings.
            m_progressBar = (UI_waterEffectShade)GetChildAt(1);
            m_t0 = GetTransitionAt(0);
        }
    }
}
