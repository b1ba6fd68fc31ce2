/*
 * Preview panel of the LuckCard package that binds a list, a rule label and a close button from
 * child indexes 4, 5 and 6; UI_LuckCardWindow embeds one as m_cardView.
 */
namespace UI_LuckCard
{
    public class UI_LuckCardPreviewView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_previewList;
        public FairyGUI.GLabel m_rule;
        public FairyGUI.GButton m_closeBtn;
        public const string URL = "ui://8zj8s8drrx6j10";

        public static UI_LuckCardPreviewView CreateInstance()
        {
            return (UI_LuckCardPreviewView)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "LuckCardPreviewView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indexes 0 to 3 are not bound.
            m_previewList = (FairyGUI.GList)GetChildAt(4);
            m_rule = (FairyGUI.GLabel)GetChildAt(5);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(6);
        }
    }
}
