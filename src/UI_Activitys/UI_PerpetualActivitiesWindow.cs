/*
 * Gives typed access to the PerpetualActivitiesWindow container. After construction it holds
 * m_activityCtr, a background button, three nested activity views and a button list, taken from
 * children 0 to 4 in order.
 */
namespace UI_Activitys
{
	public class UI_PerpetualActivitiesWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_activityCtr;
		public FairyGUI.GButton m_Bg;
		/// <summary>
		/// The field name differs from its type: it holds a UI_PerpetualActivityTiredToChargeView.
		/// That class must be bound to the child's package item, or the cast throws.
		/// </summary>
		public UI_PerpetualActivityTiredToChargeView m_LimitActivityTiredToChargeView;
		public UI_SecrectGuaranteeView m_secrectGuaranteeView;
		/// <summary>
		/// Children 2 and 3 are both cast to UI_SecrectGuaranteeView, so two separate instances of
		/// the same view are kept.
		/// </summary>
		public UI_SecrectGuaranteeView m_secrectGuaranteeSSView;
		public FairyGUI.GList m_list_btns;
		public const string URL = "ui://br60o1wyoi3gb6t";

		public static UI_PerpetualActivitiesWindow CreateInstance()
		{
			return (UI_PerpetualActivitiesWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "PerpetualActivitiesWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_activityCtr = GetControllerAt(0);
			m_Bg = (FairyGUI.GButton)GetChildAt(0);
			m_LimitActivityTiredToChargeView = (UI_PerpetualActivityTiredToChargeView)GetChildAt(1);
			m_secrectGuaranteeView = (UI_SecrectGuaranteeView)GetChildAt(2);
			m_secrectGuaranteeSSView = (UI_SecrectGuaranteeView)GetChildAt(3);
			m_list_btns = (FairyGUI.GList)GetChildAt(4);
		}
	}
}
