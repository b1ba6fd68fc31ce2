/*
 * Exposes the parts of a FigthItem button after base XML construction, fetched by index. These are
 * the player and death-state controllers, the player component, a pet button, and the hp and mp
 * progress bars.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_ImpactFort
{
    public class UI_FigthItem : GButton
    {
        public Controller m_isPlayer;
        public Controller m_isDie;
        public GComponent m_player;
        public GButton m_pet;
        public GProgressBar m_hp;
        public GProgressBar m_mp;

        public const string URL = "ui://3lcwpvg2mqzt15";

        public static UI_FigthItem CreateInstance()
        {
            return (UI_FigthItem)UIPackage.CreateObject("UI_ImpactFort", "FigthItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isPlayer = GetControllerAt(0);
            // Controller 1 is skipped, so m_isDie is the third controller. Controllers and
            // children are separate lists, so controller 2 and child 2 are unrelated.
            m_isDie = GetControllerAt(2);
            m_player = (GComponent)GetChildAt(1);
            m_pet = (GButton)GetChildAt(2);
            m_hp = (GProgressBar)GetChildAt(3);
            m_mp = (GProgressBar)GetChildAt(4);
        }
    }
}
