/*
 * Wraps the CreateWindow component: a nested UI_CharacterSelection panel and twelve player
 * containers. ConstructFromXML stores them in fields by child index after the base class builds
 * the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_CreateWindow : GComponent
    {
        public UI_CharacterSelection m_CharacterSelection;
        public GComponent m_player1;
        public GComponent m_player2;
        public GComponent m_player3;
        public GComponent m_player4;
        public GComponent m_player5;
        public GComponent m_player6;
        public GComponent m_player7;
        public GComponent m_player8;
        public GComponent m_player9;
        public GComponent m_player10;
        public GComponent m_player11;
        public GComponent m_player12;
        public const string URL = "ui://vs0o8m36hnd00";

        public static UI_CreateWindow CreateInstance()
        {
            // The cast needs BindAll to have run first; otherwise the package yields a plain
            // GComponent.
            return (UI_CreateWindow)UIPackage.CreateObject("UI_CreateRole", "CreateWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 1 is cast to UI_CharacterSelection, so that class must be registered before
            // this window is created.
            m_CharacterSelection = (UI_CharacterSelection)GetChildAt(1);
            // player1 to player12 sit at indices 2 to 13 in order, so playerN is child N+1. Index
            // 0 is not bound.
            m_player1 = (GComponent)GetChildAt(2);
            m_player2 = (GComponent)GetChildAt(3);
            m_player3 = (GComponent)GetChildAt(4);
            m_player4 = (GComponent)GetChildAt(5);
            m_player5 = (GComponent)GetChildAt(6);
            m_player6 = (GComponent)GetChildAt(7);
            m_player7 = (GComponent)GetChildAt(8);
            m_player8 = (GComponent)GetChildAt(9);
            m_player9 = (GComponent)GetChildAt(10);
            m_player10 = (GComponent)GetChildAt(11);
            m_player11 = (GComponent)GetChildAt(12);
            m_player12 = (GComponent)GetChildAt(13);
        }
    }
}
