/*
 * A GButton subclass that exposes its second controller as m_bindStateCon; controller 0 gets no
 * field here.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_petBindStateButton : GButton
    {
        public Controller m_bindStateCon;
        public const string URL = "ui://h3h6a5f05lzpz7";

        public static UI_petBindStateButton CreateInstance()
        {
            return (UI_petBindStateButton)UIPackage.CreateObject("UI_Public", "petBindStateButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 1 means the button needs at least two controllers in the package, or this
            // lookup throws.
            m_bindStateCon = GetControllerAt(1);
        }
    }
}
