/*
 * rideTypeBtn1 has the same m_type field as UI_rideTypeBtn, but reads it from child index 3
 * instead of 2.
 */
namespace UI_Pet
{
	public class UI_rideTypeBtn1 : FairyGUI.GButton
	{
		public FairyGUI.GTextField m_type;
		public const string URL = "ui://cgim7o6cec7jmh";

		public static UI_rideTypeBtn1 CreateInstance()
		{
			return (UI_rideTypeBtn1)FairyGUI.UIPackage.CreateObject("UI_Pet", "rideTypeBtn1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_type = (FairyGUI.GTextField)this.GetChildAt(3);
		}
	}
}
