/*
 * A GButton subclass that exposes only its loader at child 0 as m_isRank.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_rankIngButton : GButton
    {
        public GLoader m_isRank;
        public const string URL = "ui://h3h6a5f0ek1sjs";

        public static UI_rankIngButton CreateInstance()
        {
            return (UI_rankIngButton)UIPackage.CreateObject("UI_Public", "rankIngButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws at construction if child 0 is not a GLoader.
            m_isRank = (GLoader)GetChildAt(0);
        }
    }
}
