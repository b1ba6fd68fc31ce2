/*
 * Binds FellowItem, a GButton subclass, so base.ConstructFromXML sets up the button behaviour
 * before the override caches one controller and three children.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the FellowItem component of UI_ChiefFight.
    /// </summary>
    public class UI_FellowItem : FairyGUI.GButton
    {
        public FairyGUI.Controller m_campCtr;
        public FairyGUI.GComponent m_cnt_head;
        public FairyGUI.GLoader m_leaderIcon;
        public FairyGUI.GTextField m_nickName;
        public const string URL = "ui://fw4t9i4jlx4p5r";

        public static UI_FellowItem CreateInstance()
        {
            return (UI_FellowItem)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "FellowItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_campCtr = GetControllerAt(0);
            // Child indexes count the button's own children in order. The head is a plain
            // GComponent, so its contents need their own lookups.
            m_cnt_head = (FairyGUI.GComponent)GetChildAt(0);
            m_leaderIcon = (FairyGUI.GLoader)GetChildAt(1);
            m_nickName = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
