/*
 * Gives typed access to the Award component's controller and two reward lists, read from
 * controller 0 and from child indices 2 and 5 after the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Task
{
	public class UI_Award : GComponent
	{
		public Controller m_isShowExtra;
		public GList m_list_reward;
		public GList m_list_rewardExtra;
		public const string URL = "ui://fhd67j9ducs96";

		public static UI_Award CreateInstance()
		{
			return (UI_Award)UIPackage.CreateObject("UI_Task", "Award");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShowExtra = GetControllerAt(0);
			m_list_reward = (GList)GetChildAt(2);
			m_list_rewardExtra = (GList)GetChildAt(5);
		}
	}
}
