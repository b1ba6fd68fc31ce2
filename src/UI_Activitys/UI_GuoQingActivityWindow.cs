/*
 * Gives typed access to the GuoQingActivityWindow component. CreateInstance builds it from the
 * UI_Activitys package. ConstructFromXML runs during that build and caches three controllers,
 * sixteen children and two transitions, so screen code can switch the danmaku, notice and stone
 * states and play animations without looking them up again. Some children are package-specific
 * component classes, so those classes must be registered with FairyGUI's object factory before
 * this runs.
 */
namespace UI_Activitys
{
	public class UI_GuoQingActivityWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_danmu;
		public FairyGUI.Controller m_ctrl_notice;
		public FairyGUI.Controller m_ctrl_stone;
		public UI_ComStone m_bg_stone;
		public FairyGUI.GComponent m_root_player;
		public FairyGUI.GGraph m_tr1;
		public FairyGUI.GGraph m_tr2;
		public FairyGUI.GGraph m_tr3;
		public FairyGUI.GButton m_btn_celebrate;
		public UI_Button2 m_btn_boll;
		public FairyGUI.GButton m_btn_replay;
		public FairyGUI.GComponent m_cnt_model;
		public FairyGUI.GTextField m_txt_msg;
		public FairyGUI.GButton m_btn_back;
		public FairyGUI.GList m_list_danmu;
		public UI_ComChatInfo m_chatInfo;
		public FairyGUI.GComponent m_root_danmu;
		public FairyGUI.GComponent m_root_balloon;
		public FairyGUI.Transition m_t_boll;
		public FairyGUI.Transition m_t1;
		public const string URL = "ui://br60o1wyoo4urb8f";

		public static UI_GuoQingActivityWindow CreateInstance()
		{
			return (UI_GuoQingActivityWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "GuoQingActivityWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_danmu = GetControllerAt(0);
			m_ctrl_notice = GetControllerAt(1);
			m_ctrl_stone = GetControllerAt(2);
			// The cast to UI_ComStone needs child 1 to have been created as that class. This only
			// happens when its package item is bound to UI_ComStone; otherwise the cast throws.
			m_bg_stone = (UI_ComStone)GetChildAt(1);
			m_root_player = (FairyGUI.GComponent)GetChildAt(4);
			m_tr1 = (FairyGUI.GGraph)GetChildAt(5);
			m_tr2 = (FairyGUI.GGraph)GetChildAt(6);
			m_tr3 = (FairyGUI.GGraph)GetChildAt(7);
			m_btn_celebrate = (FairyGUI.GButton)GetChildAt(13);
			// Child 14 is cast to the package's UI_Button2 class rather than FairyGUI.GButton, so
			// the same factory binding applies to it.
			m_btn_boll = (UI_Button2)GetChildAt(14);
			m_btn_replay = (FairyGUI.GButton)GetChildAt(15);
			m_cnt_model = (FairyGUI.GComponent)GetChildAt(16);
			m_txt_msg = (FairyGUI.GTextField)GetChildAt(19);
			m_btn_back = (FairyGUI.GButton)GetChildAt(22);
			m_list_danmu = (FairyGUI.GList)GetChildAt(24);
			// Children 25 and the gaps between 7 and 13, 16 and 19, and 19 and 22 are not bound.
			// Every bound index must stay in step with the editor order.
			m_chatInfo = (UI_ComChatInfo)GetChildAt(26);
			m_root_danmu = (FairyGUI.GComponent)GetChildAt(27);
			m_root_balloon = (FairyGUI.GComponent)GetChildAt(28);
			// Transitions are also fetched by position: index 0 must be the one stored as m_t_boll
			// and index 1 the one stored as m_t1.
			m_t_boll = GetTransitionAt(0);
			m_t1 = GetTransitionAt(1);
		}
	}
}
