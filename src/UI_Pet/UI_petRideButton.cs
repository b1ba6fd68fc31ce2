/*
 * Wraps petRideButton, binding the controller at index 1 and the text field at child 1; controller
 * 0 and child 0 get no fields.
 */
namespace UI_Pet
{
	public class UI_petRideButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isActivateCon;
		public FairyGUI.GTextField m_petName;
		public const string URL = "ui://cgim7o6cpa1v7p";

		public static UI_petRideButton CreateInstance()
		{
			return (UI_petRideButton)FairyGUI.UIPackage.CreateObject("UI_Pet", "petRideButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isActivateCon = this.GetControllerAt(1);
			this.m_petName = (FairyGUI.GTextField)this.GetChildAt(1);
		}
	}
}
