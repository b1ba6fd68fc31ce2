/*
 * Binds only the text field at child index 2 of rideTypeBtn to m_type; children 0 and 1 get no
 * fields.
 */
namespace UI_Pet
{
	public class UI_rideTypeBtn : FairyGUI.GButton
	{
		public FairyGUI.GTextField m_type;
		public const string URL = "ui://cgim7o6cag3blb";

		public static UI_rideTypeBtn CreateInstance()
		{
			return (UI_rideTypeBtn)FairyGUI.UIPackage.CreateObject("UI_Pet", "rideTypeBtn");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_type = (FairyGUI.GTextField)this.GetChildAt(2);
		}
	}
}
