/*
 * Exposes the parts of a petHandUpBtn: an avatar button, the name, fight number and level texts,
 * and two state buttons. Each is taken from a fixed child index after the base class builds the
 * children.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_petHandUpBtn : GButton
    {
        public GButton m_PetAvatar;
        public GTextField m_petName;
        public GTextField m_fightNum;
        public GButton m_petGrowState;
        public GButton m_bindState;
        public GTextField m_petLevel;

        public const string URL = "ui://icm5cc7sd446b55";

        public static UI_petHandUpBtn CreateInstance()
        {
            return (UI_petHandUpBtn)UIPackage.CreateObject("UI_LimitActivity", "petHandUpBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0, 3, 7 and 8 are not bound; m_petLevel comes last, at index 9.
            m_PetAvatar = (GButton)GetChildAt(1);
            m_petName = (GTextField)GetChildAt(2);
            m_fightNum = (GTextField)GetChildAt(4);
            m_petGrowState = (GButton)GetChildAt(5);
            m_bindState = (GButton)GetChildAt(6);
            m_petLevel = (GTextField)GetChildAt(9);
        }
    }
}
