/*
 * Binds the two children of the CntEvaluationReward component, an item button at index 0 and a
 * description text at index 1, after FairyGUI has constructed it from package data.
 */
namespace UI_Login
{
    public class UI_CntEvaluationReward : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_item;
        public FairyGUI.GTextField m_txt_desc;
        public const string URL = "ui://5ypvdcdqgkk44l";

        public static UI_CntEvaluationReward CreateInstance()
        {
            return (UI_CntEvaluationReward)FairyGUI.UIPackage.CreateObject("UI_Login", "CntEvaluationReward");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_item = (FairyGUI.GButton)GetChildAt(0);
            m_txt_desc = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
