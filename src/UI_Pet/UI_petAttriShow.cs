/*
 * Wraps a FairyGUI component that exposes eight buttons, one per child index from 1 to 8, bound
 * after the base pass has built the children so callers can set each button's title or icon
 * directly.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAttriShow : GComponent
    {
        public GButton m_petGrowState;
        public GButton m_hp;
        public GButton m_atk;
        public GButton m_def;
        public GButton m_dex;
        public GButton m_fighting;
        public GButton m_rate;
        public GButton m_petBindState;

        public const string URL = "ui://cgim7o6cpa1v6q";

        public static UI_petAttriShow CreateInstance()
        {
            return (UI_petAttriShow)UIPackage.CreateObject("UI_Pet", "petAttriShow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is skipped; the eight casts assume consecutive button slots, so inserting a
            // child anywhere in that range shifts every binding.
            m_petGrowState = (GButton)GetChildAt(1);
            m_hp = (GButton)GetChildAt(2);
            m_atk = (GButton)GetChildAt(3);
            m_def = (GButton)GetChildAt(4);
            m_dex = (GButton)GetChildAt(5);
            m_fighting = (GButton)GetChildAt(6);
            m_rate = (GButton)GetChildAt(7);
            m_petBindState = (GButton)GetChildAt(8);
        }
    }
}
