/*
 * Cost display component with a background loader, an icon loader and a title text at child
 * indexes 0, 1 and 2; UI_LuckCardWindow holds three of these.
 */
namespace UI_LuckCard
{
    public class UI_CostItem : FairyGUI.GComponent
    {
        public FairyGUI.GLoader m_bg;
        public FairyGUI.GLoader m_icon;
        public FairyGUI.GTextField m_title;
        public const string URL = "ui://8zj8s8drfhg674";

        public static UI_CostItem CreateInstance()
        {
            return (UI_CostItem)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "CostItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = (FairyGUI.GLoader)GetChildAt(0);
            m_icon = (FairyGUI.GLoader)GetChildAt(1);
            m_title = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
