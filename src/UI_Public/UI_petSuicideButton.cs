/*
 * A GButton subclass binding a UI_PetHendShow avatar at child 2 and three rich text fields at
 * children 3, 6 and 9, so callers can set each one per button.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_petSuicideButton : GButton
    {
        public UI_PetHendShow m_PetAvatar;
        public GRichTextField m_petName;
        public GRichTextField m_levle;
        public GRichTextField m_hp;
        public const string URL = "ui://h3h6a5f0fwr6ii";

        public static UI_petSuicideButton CreateInstance()
        {
            return (UI_petSuicideButton)UIPackage.CreateObject("UI_Public", "petSuicideButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // UI_PetHendShow must be bound to that child's package item, or this cast throws.
            m_PetAvatar = (UI_PetHendShow)GetChildAt(2);
            m_petName = (GRichTextField)GetChildAt(3);
            m_levle = (GRichTextField)GetChildAt(6);
            m_hp = (GRichTextField)GetChildAt(9);
        }
    }
}
