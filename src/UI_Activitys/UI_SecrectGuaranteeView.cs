/*
 * Gives typed access to the SecrectGuaranteeView component, which the perpetual activities window
 * uses twice. ConstructFromXML runs during the FairyGUI build. It caches a status controller and a
 * page controller, two arrow loaders, reward and title buttons, a model holder and text fields for
 * pet name and task.
 */
namespace UI_Activitys
{
	public class UI_SecrectGuaranteeView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_status;
		public FairyGUI.Controller m_ctrl_page;
		public FairyGUI.GLoader m_leftArrow1;
		public FairyGUI.GLoader m_rightArrow1;
		public FairyGUI.GButton m_getRewardBtn1;
		public FairyGUI.GComponent m_modle1;
		public FairyGUI.GTextField m_petName1;
		public FairyGUI.GTextField m_taskText1;
		public FairyGUI.GButton m_reward1;
		public FairyGUI.GButton m_title1;
		public const string URL = "ui://br60o1wyx325b6z";

		public static UI_SecrectGuaranteeView CreateInstance()
		{
			return (UI_SecrectGuaranteeView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "SecrectGuaranteeView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is stored as m_ctrl_status and controller 1 as m_ctrl_page, by position
			// only.
			m_ctrl_status = GetControllerAt(0);
			m_ctrl_page = GetControllerAt(1);
			// Children 0 to 7, 12 and 14 are not bound. The arrows are GLoader objects, not
			// buttons, so the cast at index 8 and index 9 needs loaders in those slots.
			m_leftArrow1 = (FairyGUI.GLoader)GetChildAt(8);
			m_rightArrow1 = (FairyGUI.GLoader)GetChildAt(9);
			m_getRewardBtn1 = (FairyGUI.GButton)GetChildAt(10);
			m_modle1 = (FairyGUI.GComponent)GetChildAt(11);
			m_petName1 = (FairyGUI.GTextField)GetChildAt(13);
			m_taskText1 = (FairyGUI.GTextField)GetChildAt(15);
			m_reward1 = (FairyGUI.GButton)GetChildAt(16);
			m_title1 = (FairyGUI.GButton)GetChildAt(17);
		}
	}
}
