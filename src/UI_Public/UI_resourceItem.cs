/*
 * A GButton subclass exposing an icon loader at child 2 and an inner button at child 3, so callers
 * can reach both without index lookups.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_resourceItem : GButton
    {
        public GLoader m_resourceIcon;
        public GButton m_addButton;
        public const string URL = "ui://h3h6a5f0luay14s";

        public static UI_resourceItem CreateInstance()
        {
            return (UI_resourceItem)UIPackage.CreateObject("UI_Public", "resourceItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 1 get no field.
            m_resourceIcon = (GLoader)GetChildAt(2);
            m_addButton = (GButton)GetChildAt(3);
        }
    }
}
