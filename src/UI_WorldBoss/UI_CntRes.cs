/*
 * Wraps a component whose first child is cached as the button m_res1; CreateInstance builds it
 * from the UI_WorldBoss package.
 */
namespace UI_WorldBoss
{
	public class UI_CntRes : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_res1;
		public const string URL = "ui://3wn4rxy8flkw4b";

		public static UI_CntRes CreateInstance()
		{
			return (UI_CntRes)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntRes");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_res1 = (FairyGUI.GButton)this.GetChildAt(0);
		}
	}
}
