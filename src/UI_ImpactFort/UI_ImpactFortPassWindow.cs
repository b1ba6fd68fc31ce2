/*
 * Wraps the ImpactFortPassWindow component and exposes close, exit and next buttons, three further
 * buttons for pass name, boss name and point, battle and buff lists, skill and attack labels, and
 * a model container. CreateInstance creates the window; ConstructFromXML binds these fields by
 * child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ImpactFort
{
    public class UI_ImpactFortPassWindow : GComponent
    {
        public GButton m_closeBtn;
        public GButton m_passName;
        public GButton m_bossName;
        public GButton m_point;
        public GButton m_exitBtn;
        public GButton m_goNextBtn;
        public GList m_battleList;
        public GList m_buffList;
        public GTextField m_skillTex;
        public GTextField m_attTex;
        public GComponent m_model;

        public const string URL = "ui://3lcwpvg2mqztm";

        public static UI_ImpactFortPassWindow CreateInstance()
        {
            return (UI_ImpactFortPassWindow)UIPackage.CreateObject("UI_ImpactFort", "ImpactFortPassWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Only some children are exposed, so the indices jump from 4 to 8 to 11. Inserting a
            // child earlier in the layout shifts every later binding.
            m_closeBtn = (GButton)GetChildAt(2);
            m_passName = (GButton)GetChildAt(3);
            m_bossName = (GButton)GetChildAt(4);
            m_point = (GButton)GetChildAt(8);
            m_exitBtn = (GButton)GetChildAt(11);
            m_goNextBtn = (GButton)GetChildAt(12);
            m_battleList = (GList)GetChildAt(13);
            m_buffList = (GList)GetChildAt(14);
            m_skillTex = (GTextField)GetChildAt(17);
            m_attTex = (GTextField)GetChildAt(19);
            // This child is cast only to GComponent, so the cast succeeds whatever class the child
            // was built as.
            m_model = (GComponent)GetChildAt(22);
        }
    }
}
