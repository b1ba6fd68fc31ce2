/*
 * Extends GButton for the PointClickBtn component, keeping its first child as the inner button
 * m_ItemBtn once FairyGUI has built it from XML.
 */
namespace UI_Activitys
{
	public class UI_PointClickBtn : FairyGUI.GButton
	{
		public FairyGUI.GButton m_ItemBtn;
		public const string URL = "ui://br60o1wyqvbq31";

		public static UI_PointClickBtn CreateInstance()
		{
			return (UI_PointClickBtn)FairyGUI.UIPackage.CreateObject("UI_Activitys", "PointClickBtn");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ItemBtn = (FairyGUI.GButton)GetChildAt(0);
		}
	}
}
