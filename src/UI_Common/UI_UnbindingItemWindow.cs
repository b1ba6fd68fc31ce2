/*
 * Wraps the "UnbindingItemWindow" item of UI_Common, the largest layout in this package.
 * CreateInstance depends on the binder registering URL before creation. ConstructFromXML first
 * lets the base class build all controllers and children, then caches four controllers and
 * twenty-four children by position. The cached children include the item list, the detail fields,
 * the cost display, the quantity input between its minus and plus buttons, the unbind button, a
 * mask, and a preview list with its own price fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_UnbindingItemWindow : GComponent
    {
        public Controller m_isHasItem;
        public Controller m_selelctItem;
        public Controller m_showType;
        public Controller m_selectItemState;
        public GButton m_Bg;
        public GComponent m_cnt_resource;
        public GList m_itemList;
        public GTextField m_txtTips;
        public GButton m_btnPreview;
        public GLabel m_desText;
        public GButton m_item;
        public GTextField m_itemName;
        public GTextField m_itemDesc;
        public GTextField m_dotUnbind;
        public GTextField m_costNum;
        public GLoader m_costIcon;
        public GGroup m_Diamond;
        public GButton m_btn_sub;
        public GButton m_btn_add;
        public GTextInput m_txt_Num;
        public GButton m_Unbind;
        public GTextField m_noSelect;
        public GGraph m_mask;
        public GButton m_closeBtn;
        public GList m_preList;
        public GTextField m_preCost;
        public GLoader m_preCostIcon;
        public GGroup m_price;

        public const string URL = "ui://seamzlysi4l59j";

        public static UI_UnbindingItemWindow CreateInstance()
        {
            return (UI_UnbindingItemWindow)UIPackage.CreateObject("UI_Common", "UnbindingItemWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // These are controller indices 0 to 3, in order. Controllers are indexed separately
            // from children.
            m_isHasItem = GetControllerAt(0);
            m_selelctItem = GetControllerAt(1);
            m_showType = GetControllerAt(2);
            m_selectItemState = GetControllerAt(3);
            // Many indices are skipped, among them 2, 4 to 8, 11, 16, 18, 22, 23, 28, 29, 31 to
            // 34, 36, 37, 39, 41 and 42. Adding or removing any child before index 45 shifts the
            // indices below, and any index that shifts onto a child of another type makes its cast
            // throw.
            m_Bg = (GButton)GetChildAt(0);
            m_cnt_resource = (GComponent)GetChildAt(1);
            m_itemList = (GList)GetChildAt(3);
            m_txtTips = (GTextField)GetChildAt(9);
            m_btnPreview = (GButton)GetChildAt(10);
            m_desText = (GLabel)GetChildAt(12);
            m_item = (GButton)GetChildAt(13);
            m_itemName = (GTextField)GetChildAt(14);
            m_itemDesc = (GTextField)GetChildAt(15);
            m_dotUnbind = (GTextField)GetChildAt(17);
            m_costNum = (GTextField)GetChildAt(19);
            m_costIcon = (GLoader)GetChildAt(20);
            m_Diamond = (GGroup)GetChildAt(21);
            m_btn_sub = (GButton)GetChildAt(24);
            m_btn_add = (GButton)GetChildAt(25);
            // The quantity field is a GTextInput, so it accepts typed input as well as values set
            // from code.
            m_txt_Num = (GTextInput)GetChildAt(26);
            m_Unbind = (GButton)GetChildAt(27);
            m_noSelect = (GTextField)GetChildAt(30);
            m_mask = (GGraph)GetChildAt(35);
            m_closeBtn = (GButton)GetChildAt(38);
            // The preview list and its cost, cost icon and price group sit together at the end of
            // the child list, at 40 and 43 to 45.
            m_preList = (GList)GetChildAt(40);
            m_preCost = (GTextField)GetChildAt(43);
            m_preCostIcon = (GLoader)GetChildAt(44);
            m_price = (GGroup)GetChildAt(45);
        }
    }
}
