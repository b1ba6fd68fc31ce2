/*
 * Extends GButton for the PointBtn component. Once FairyGUI has built it, the m_awardCtr
 * controller, a nested UI_PointClickBtn and one more button are kept.
 */
namespace UI_Activitys
{
	public class UI_PointBtn : FairyGUI.GButton
	{
		public FairyGUI.Controller m_awardCtr;
		public UI_PointClickBtn m_ItemBtn;
		public FairyGUI.GButton m_activeNumButton;
		public const string URL = "ui://br60o1wynie129";

		public static UI_PointBtn CreateInstance()
		{
			return (UI_PointBtn)FairyGUI.UIPackage.CreateObject("UI_Activitys", "PointBtn");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The controller comes from index 1; controller 0 is left unbound.
			m_awardCtr = GetControllerAt(1);
			m_ItemBtn = (UI_PointClickBtn)GetChildAt(1);
			m_activeNumButton = (FairyGUI.GButton)GetChildAt(3);
		}
	}
}
