/*
 * Wraps the petNewFunctionButton button and keeps only its second controller, at index 1, in a
 * field; controller index 0 gets no field here.
 */
namespace UI_Pet
{
	public class UI_petNewFunctionButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_iconTypeCon;
		public const string URL = "ui://cgim7o6cvos3be8";

		public static UI_petNewFunctionButton CreateInstance()
		{
			return (UI_petNewFunctionButton)FairyGUI.UIPackage.CreateObject("UI_Pet", "petNewFunctionButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_iconTypeCon = this.GetControllerAt(1);
		}
	}
}
