/*
 * Typed wrapper for ComChatInfo that binds a controller, a settings button, the chat list, a
 * scroll-up button and three filter buttons, at consecutive child indices 1 to 6.
 */
namespace UI_Activitys
{
	public class UI_ComChatInfo : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_chat;
		public FairyGUI.GButton m_btn_chat_set;
		public FairyGUI.GList m_list_chat;
		public UI_ChatUpButton m_btn_chatup;
		public FairyGUI.GButton m_btnAll;
		public FairyGUI.GButton m_btnSys;
		public FairyGUI.GButton m_btnCustom;
		public const string URL = "ui://br60o1wyv1r8rb9j";

		public static UI_ComChatInfo CreateInstance()
		{
			return (UI_ComChatInfo)FairyGUI.UIPackage.CreateObject("UI_Activitys", "ComChatInfo");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_chat = GetControllerAt(0);
			m_btn_chat_set = (FairyGUI.GButton)GetChildAt(1);
			m_list_chat = (FairyGUI.GList)GetChildAt(2);
			// This cast needs the ChatUpButton item to be registered before this component is
			// created.
			m_btn_chatup = (UI_ChatUpButton)GetChildAt(3);
			m_btnAll = (FairyGUI.GButton)GetChildAt(4);
			m_btnSys = (FairyGUI.GButton)GetChildAt(5);
			m_btnCustom = (FairyGUI.GButton)GetChildAt(6);
		}
	}
}
