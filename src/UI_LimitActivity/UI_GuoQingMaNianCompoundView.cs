/*
 * Binds the GuoQingMaNian compound screen. It caches four item buttons with a light loader, a
 * drawing list and an extra list, five name labels, three movie clips, four icon loaders, a tips
 * button, m_comButton and two transitions. CreateInstance loads it by name from UI_LimitActivity.
 * ConstructFromXML runs after the base class has built the children, controllers and transitions,
 * so every lookup sees the finished tree.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_GuoQingMaNianCompoundView : GComponent
    {
        public GLoader m_manianLight;
        public GButton m_manianItem1;
        public GButton m_manianItem3;
        public GButton m_manianItem2;
        public GButton m_manianItem4;
        public GList m_drawingList;
        public GTextField m_name0;
        public GTextField m_name1;
        public GTextField m_name2;
        public GTextField m_name3;
        public GTextField m_name4;
        public GMovieClip m_guoqingAni1;
        public GMovieClip m_guoqingAni2;
        public GMovieClip m_guoqingAni3;
        public GButton m_tipsButton;
        public GList m_extraList;
        public GButton m_comButton;
        public GLoader m_aniIcon1;
        public GLoader m_aniIcon2;
        public GLoader m_aniIcon3;
        public GLoader m_aniIcon4;
        public Transition m_ani1;
        public Transition m_resetAni;
        public const string URL = "ui://icm5cc7sr9wfrbg5";

        public static UI_GuoQingMaNianCompoundView CreateInstance()
        {
            return (UI_GuoQingMaNianCompoundView)UIPackage.CreateObject("UI_LimitActivity", "GuoQingMaNianCompoundView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_manianLight = (GLoader)GetChildAt(1);
            // Field numbers do not follow child order: m_manianItem3 is child 6 and m_manianItem2
            // is child 8, with the odd indices between them unbound. Swapping these lines would
            // swap which button each name controls.
            m_manianItem1 = (GButton)GetChildAt(4);
            m_manianItem3 = (GButton)GetChildAt(6);
            m_manianItem2 = (GButton)GetChildAt(8);
            m_manianItem4 = (GButton)GetChildAt(10);
            m_drawingList = (GList)GetChildAt(11);
            m_name0 = (GTextField)GetChildAt(12);
            m_name1 = (GTextField)GetChildAt(13);
            m_name2 = (GTextField)GetChildAt(14);
            m_name3 = (GTextField)GetChildAt(15);
            m_name4 = (GTextField)GetChildAt(16);
            m_guoqingAni1 = (GMovieClip)GetChildAt(17);
            m_guoqingAni2 = (GMovieClip)GetChildAt(18);
            m_guoqingAni3 = (GMovieClip)GetChildAt(19);
            m_tipsButton = (GButton)GetChildAt(20);
            m_extraList = (GList)GetChildAt(22);
            m_comButton = (GButton)GetChildAt(23);
            m_aniIcon1 = (GLoader)GetChildAt(25);
            m_aniIcon2 = (GLoader)GetChildAt(26);
            m_aniIcon3 = (GLoader)GetChildAt(27);
            m_aniIcon4 = (GLoader)GetChildAt(28);
            // Transitions have their own index space: transition 0 is m_ani1 and transition 1 is
            // m_resetAni, independent of child indices.
            m_ani1 = GetTransitionAt(0);
            m_resetAni = GetTransitionAt(1);
        }
    }
}
