/*
 * Binds one share entry, a button subclass holding a state controller, a reward list, go and
 * reward buttons and a nested label button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_ItemFBShard : GButton
	{
		public Controller m_ctrl_state;
		public GList m_list_reward;
		public GButton m_btn_go;
		public UI_btn_fb_label m_btn_label;
		public GButton m_btn_reward;
		public const string URL = "ui://5ypvdcdqlck44i";

		public static UI_ItemFBShard CreateInstance()
		{
			return (UI_ItemFBShard)UIPackage.CreateObject("UI_Login", "ItemFBShard");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			// Controller 1 is bound and controller 0 is not, so this index must track the
			// package's controller order.
			m_ctrl_state = GetControllerAt(1);
			m_list_reward = (GList)GetChildAt(3);
			m_btn_go = (GButton)GetChildAt(4);
			m_btn_label = (UI_btn_fb_label)GetChildAt(5);
			m_btn_reward = (GButton)GetChildAt(6);
		}
	}
}
