/*
 * Wraps the "OtherServerCommunityWindow" item of UI_Community. It caches two community buttons, a
 * close button and two prize lists by index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Community
{
    public class UI_OtherServerCommunityWindow : GComponent
    {
        public UI_communityBtn m_fanBtn;
        public UI_communityBtn m_officialBtn;
        public GButton m_closeBtn;
        public GList m_prizeList1;
        public GList m_prizeList2;

        public const string URL = "ui://6j92plcor8ko0";

        public static UI_OtherServerCommunityWindow CreateInstance()
        {
            return (UI_OtherServerCommunityWindow)UIPackage.CreateObject("UI_Community", "OtherServerCommunityWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Both children must have been created as UI_communityBtn. That only happens if its
            // URL was registered before this window was built, so otherwise these casts throw.
            m_fanBtn = (UI_communityBtn)GetChildAt(3);
            m_officialBtn = (UI_communityBtn)GetChildAt(4);
            m_closeBtn = (GButton)GetChildAt(6);
            m_prizeList1 = (GList)GetChildAt(7);
            m_prizeList2 = (GList)GetChildAt(8);
        }
    }
}
