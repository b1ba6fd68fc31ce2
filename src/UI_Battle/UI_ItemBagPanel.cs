/*
 * Typed binding for the ItemBagPanel component, created as child 7 of UI_BattleWindow.
 * ConstructFromXML keeps two lists, two buttons and a label by child position after the base
 * build.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the ItemBagPanel component of UI_Battle.
    /// </summary>
    public class UI_ItemBagPanel : FairyGUI.GComponent
    {
        public FairyGUI.GList m_bagList;
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GLabel m_itemDes;
        public FairyGUI.GList m_list_btn;
        public FairyGUI.GButton m_useBtn;
        public const string URL = "ui://z3vqi2mxnwcq3";

        public static UI_ItemBagPanel CreateInstance()
        {
            return (UI_ItemBagPanel)FairyGUI.UIPackage.CreateObject("UI_Battle", "ItemBagPanel");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_bagList = (FairyGUI.GList)GetChildAt(0);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(1);
            // m_itemDes is cast to GLabel, so the child at index 2 must be a label or a class
            // extending it, or the cast throws.
            m_itemDes = (FairyGUI.GLabel)GetChildAt(2);
            m_list_btn = (FairyGUI.GList)GetChildAt(3);
            m_useBtn = (FairyGUI.GButton)GetChildAt(4);
        }
    }
}
