/*
 * Wraps a button with a controller and three text fields at children 3, 5 and 7; the controller is
 * cached as m_isShowOccupy and the texts as the family, day and server names.
 */
namespace UI_WorldMap
{
	public class UI_VillageName : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isShowOccupy;
		public FairyGUI.GTextField m_familyName;
		public FairyGUI.GTextField m_day;
		public FairyGUI.GTextField m_serverName;
		public const string URL = "ui://5jvcrgev7s13z";

		public static UI_VillageName CreateInstance()
		{
			return (UI_VillageName)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "VillageName");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isShowOccupy = this.GetControllerAt(0);
			this.m_familyName = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_day = (FairyGUI.GTextField)this.GetChildAt(5);
			this.m_serverName = (FairyGUI.GTextField)this.GetChildAt(7);
		}
	}
}
