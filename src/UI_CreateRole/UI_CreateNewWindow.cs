/*
 * Wraps the CreateNewWindow component: twelve player containers, a go button, a 3D portrait loader
 * and two movie clips. ConstructFromXML binds them by child index after the base class builds the
 * children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_CreateNewWindow : GComponent
    {
        public GComponent m_player1;
        public GComponent m_player2;
        public GComponent m_player7;
        public GComponent m_player6;
        public GComponent m_player5;
        public GComponent m_player4;
        public GComponent m_player3;
        public GComponent m_player8;
        public GComponent m_player9;
        public GComponent m_player10;
        public GComponent m_player11;
        public GComponent m_player12;
        public GButton m_goButton;
        public GLoader3D m_portraitIcon;
        public GMovieClip m_cutAni;
        public GMovieClip m_selectRoleAniButton;
        public const string URL = "ui://vs0o8m36kj0o3y";

        public static UI_CreateNewWindow CreateInstance()
        {
            return (UI_CreateNewWindow)UIPackage.CreateObject("UI_CreateRole", "CreateNewWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Field numbers do not follow index order. Indices 2 to 13 hold player1, 2, 7, 6, 5,
            // 4, 3, 8, 9, 10, 11 and 12, so index 4 is m_player7 and index 8 is m_player3. In
            // UI_CreateWindow, by contrast, playerN sits at N+1.
            m_player1 = (GComponent)GetChildAt(2);
            m_player2 = (GComponent)GetChildAt(3);
            m_player7 = (GComponent)GetChildAt(4);
            m_player6 = (GComponent)GetChildAt(5);
            m_player5 = (GComponent)GetChildAt(6);
            m_player4 = (GComponent)GetChildAt(7);
            m_player3 = (GComponent)GetChildAt(8);
            m_player8 = (GComponent)GetChildAt(9);
            m_player9 = (GComponent)GetChildAt(10);
            m_player10 = (GComponent)GetChildAt(11);
            m_player11 = (GComponent)GetChildAt(12);
            m_player12 = (GComponent)GetChildAt(13);
            m_goButton = (GButton)GetChildAt(16);
            m_portraitIcon = (GLoader3D)GetChildAt(18);
            // The movie clips are children 19 and 21; index 20 is skipped.
            m_cutAni = (GMovieClip)GetChildAt(19);
            m_selectRoleAniButton = (GMovieClip)GetChildAt(21);
        }
    }
}
