/*
 * Button subclass for the awardItemButton component that caches two controllers, a loader and a
 * nested button after FairyGUI constructs it.
 */
namespace UI_DailyActivities
{
	public class UI_awardItemButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_iconCon;
		public FairyGUI.Controller m_isLight;
		public FairyGUI.GLoader m_oepnicon;
		public FairyGUI.GButton m_activeNumButton;
		public const string URL = "ui://s51ai7dojbu7k";

		public static UI_awardItemButton CreateInstance()
		{
			return (UI_awardItemButton)FairyGUI.UIPackage.CreateObject("UI_DailyActivities", "awardItemButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_iconCon = this.GetControllerAt(0);
			this.m_isLight = this.GetControllerAt(1);
			// Children 0 and 1 have no field, and the loader and nested button sit at positions 2
			// and 3.
			this.m_oepnicon = (FairyGUI.GLoader)this.GetChildAt(2);
			this.m_activeNumButton = (FairyGUI.GButton)this.GetChildAt(3);
		}
	}
}
