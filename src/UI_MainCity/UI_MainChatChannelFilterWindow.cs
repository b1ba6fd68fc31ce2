/*
 * Wraps the MainChatChannelFilterWindow component and binds its mask graph, close button, seven
 * UI_channelSelect children and its show transition. The seven selectors sit at consecutive
 * indices 4 to 10, so inserting a child before them in the package shifts every cast below. Each
 * of those casts needs UI_channelSelect registered in BindAll before the window is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_MainChatChannelFilterWindow : GComponent
    {
        public GGraph m_mask;
        public GButton m_closeBtn;
        public UI_channelSelect m_world;
        public UI_channelSelect m_local;
        public UI_channelSelect m_family;
        public UI_channelSelect m_team;
        public UI_channelSelect m_nearby;
        public UI_channelSelect m_system;
        public UI_channelSelect m_tips;
        public Transition m_show;
        public const string URL = "ui://zd864f1goglfbgi";

        public static UI_MainChatChannelFilterWindow CreateInstance()
        {
            return (UI_MainChatChannelFilterWindow)UIPackage.CreateObject("UI_MainCity", "MainChatChannelFilterWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_mask = (GGraph)GetChildAt(0);
            // Children 1 and 2 are not bound.
            m_closeBtn = (GButton)GetChildAt(3);
            m_world = (UI_channelSelect)GetChildAt(4);
            m_local = (UI_channelSelect)GetChildAt(5);
            m_family = (UI_channelSelect)GetChildAt(6);
            m_team = (UI_channelSelect)GetChildAt(7);
            m_nearby = (UI_channelSelect)GetChildAt(8);
            m_system = (UI_channelSelect)GetChildAt(9);
            m_tips = (UI_channelSelect)GetChildAt(10);
            m_show = GetTransitionAt(0);
        }
    }
}
