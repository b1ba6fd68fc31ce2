/*
 * Binds a controller and a UI_waterEffectShade child of a button in the UI_LimitActivity package,
 * both by fixed index.
 */
namespace UI_LimitActivity
{
    public class UI_lotteryBottleButton : FairyGUI.GButton
    {
        public FairyGUI.Controller m_ctrl_bg;
        public UI_waterEffectShade m_progressBar;
        public const string URL = "ui://icm5cc7sh928rbbx";

        public static UI_lotteryBottleButton CreateInstance() 
        {
            return (UI_lotteryBottleButton)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "lotteryBottleButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Controller index 1 is used; the first controller has no field.
            m_ctrl_bg = GetControllerAt(1);
            // The shade must be child 0 and must be constructed as UI_waterEffectShade.
            m_progressBar = (UI_waterEffectShade)GetChildAt(0);
        }
    }
}
