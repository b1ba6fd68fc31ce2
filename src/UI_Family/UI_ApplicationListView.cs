/*
 * Exposes the ApplicationListView component of the UI_Family package through typed fields: close,
 * accept and clear buttons, an application list and a toggle. CreateInstance builds the component
 * from the package, and ConstructFromXML then binds each field to a child found by its index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
    public class UI_ApplicationListView : GComponent
    {
        public GButton m_closeButton;
        public GButton m_acceptButton;
        public GButton m_clearButton;
        public GList m_applyForList;
        public GButton m_toggle1;

        public const string URL = "ui://afk6ipzjohiq2m";

        public static UI_ApplicationListView CreateInstance()
        {
            return (UI_ApplicationListView)UIPackage.CreateObject("UI_Family", "ApplicationListView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children are looked up by position, not by name, so reordering children in the
            // layout changes which object each field refers to.
            m_closeButton = (GButton)GetChildAt(4);
            m_acceptButton = (GButton)GetChildAt(5);
            m_clearButton = (GButton)GetChildAt(6);
            m_applyForList = (GList)GetChildAt(10);
            m_toggle1 = (GButton)GetChildAt(12);
        }
    }
}
