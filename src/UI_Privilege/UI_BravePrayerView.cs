/*
 * Binds a view's two text fields, two buttons and a reward list to fields. Each is fetched by
 * child index after the base call has built the children from the package layout.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_BravePrayerView : GComponent
    {
        public GTextField m_des;
        public GTextField m_endTime;
        public GButton m_buy;
        public GList m_rewardItemList;
        public GButton m_save;
        public const string URL = "ui://kownytwhhw3pm";

        public static UI_BravePrayerView CreateInstance()
        {
            return (UI_BravePrayerView)UIPackage.CreateObject("UI_Privilege", "BravePrayerView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_des = (GTextField)GetChildAt(1);
            m_endTime = (GTextField)GetChildAt(3);
            m_buy = (GButton)GetChildAt(4);
            // Index 5 must stay a GList in the package layout, or this cast throws when the view
            // is built.
            m_rewardItemList = (GList)GetChildAt(5);
            m_save = (GButton)GetChildAt(8);
        }
    }
}
