/*
 * Typed wrapper for the reward preview window. After base construction it caches a view controller
 * and, by child position, the mask graph, close button, reward list and get button.
 */
namespace UI_Public
{
	public class UI_PublicRewardPreviewWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_viewCtrl;
		public FairyGUI.GGraph m_mask;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GList m_rewardList;
		public UI_generalButton m_getBtn;
		public const string URL = "ui://h3h6a5f0coazb27";

		public static UI_PublicRewardPreviewWindow CreateInstance()
		{
			return (UI_PublicRewardPreviewWindow)FairyGUI.UIPackage.CreateObject("UI_Public", "PublicRewardPreviewWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_viewCtrl = GetControllerAt(0);
			m_mask = (FairyGUI.GGraph)GetChildAt(0);
			m_closeBtn = (FairyGUI.GButton)GetChildAt(3);
			m_rewardList = (FairyGUI.GList)GetChildAt(5);
			// This cast needs UI_generalButton registered in BindAll before the window is built.
			m_getBtn = (UI_generalButton)GetChildAt(6);
		}
	}
}
