/*
 * Exposes one image child, m_redPoint, of a button from the UI_LimitActivity package, bound when
 * the button is constructed.
 */
namespace UI_LimitActivity
{
    public class UI_LuckBagHugRewardBtn : FairyGUI.GButton
    {
        public FairyGUI.GImage m_redPoint;
        public const string URL = "ui://icm5cc7sx85nb6a";

        public static UI_LuckBagHugRewardBtn CreateInstance() 
        {
            return (UI_LuckBagHugRewardBtn)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "LuckBagHugRewardBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // Child 1 is bound and child 0 is left without a field, so the image must stay second
            // in the button's child list.
            m_redPoint = (FairyGUI.GImage)GetChildAt(1);
        }
    }
}
