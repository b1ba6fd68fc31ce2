/*
 * Wraps the AwardPricePopupWindow component of UI_Family and exposes two controllers, a mask
 * graph, a use button, a counter, name and count labels, an item button, an icon loader and a
 * close button. CreateInstance creates the component and ConstructFromXML binds the controllers
 * and children by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
    public class UI_AwardPricePopupWindow : GComponent
    {
        public Controller m_viewCtrl;
        public Controller m_ctrl_myself;
        public GGraph m_mask;
        public GButton m_useBtn;
        public UI_CounterItem m_counterItem;
        public GTextField m_name;
        public GTextField m_count;
        public GButton m_item;
        public GLoader m_icon;
        public GButton m_closeButton;

        public const string URL = "ui://afk6ipzjqg849l";

        public static UI_AwardPricePopupWindow CreateInstance()
        {
            return (UI_AwardPricePopupWindow)UIPackage.CreateObject("UI_Family", "AwardPricePopupWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_viewCtrl = GetControllerAt(0);
            m_ctrl_myself = GetControllerAt(1);
            m_mask = (GGraph)GetChildAt(0);
            m_useBtn = (GButton)GetChildAt(4);
            // The child is cast to UI_CounterItem, so that resource must be created as that class.
            // If it is built as a plain component, the cast throws InvalidCastException.
            m_counterItem = (UI_CounterItem)GetChildAt(5);
            m_name = (GTextField)GetChildAt(6);
            m_count = (GTextField)GetChildAt(8);
            m_item = (GButton)GetChildAt(9);
            m_icon = (GLoader)GetChildAt(10);
            m_closeButton = (GButton)GetChildAt(11);
        }
    }
}
