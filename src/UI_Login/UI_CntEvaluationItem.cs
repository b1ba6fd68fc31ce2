/*
 * Typed view of an evaluation entry: a button carrying a type controller and an image child at
 * index 4.
 */
namespace UI_Login
{
    public class UI_CntEvaluationItem : FairyGUI.GButton
    {
        public FairyGUI.Controller m_ctrl_type;
        public FairyGUI.GImage m_duiHao;
        public const string URL = "ui://5ypvdcdqy8k73z";

        public static UI_CntEvaluationItem CreateInstance()
        {
            return (UI_CntEvaluationItem)FairyGUI.UIPackage.CreateObject("UI_Login", "CntEvaluationItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 0 is skipped; only the controller at index 1 is bound.
            m_ctrl_type = GetControllerAt(1);
            m_duiHao = (FairyGUI.GImage)GetChildAt(4);
        }
    }
}
