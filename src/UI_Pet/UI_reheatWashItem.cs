/*
 * reheatWashItem is a component that binds four controllers at indices 0 through 3. It also binds
 * one UI_petAttriProgressBarNew child at index 2.
 */
namespace UI_Pet
{
	public class UI_reheatWashItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_showBurst;
		public FairyGUI.Controller m_attriCon;
		public FairyGUI.Controller m_petMeltBackShow;
		public FairyGUI.Controller m_aptitudeLevelCon;
		public UI_petAttriProgressBarNew m_proBar;
		public const string URL = "ui://cgim7o6caapzbg4";

		public static UI_reheatWashItem CreateInstance()
		{
			return (UI_reheatWashItem)FairyGUI.UIPackage.CreateObject("UI_Pet", "reheatWashItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// All four fields share the Controller type, so reordering controllers in the
			// component rebinds them to the wrong roles without any cast error.
			this.m_showBurst = this.GetControllerAt(0);
			this.m_attriCon = this.GetControllerAt(1);
			this.m_petMeltBackShow = this.GetControllerAt(2);
			this.m_aptitudeLevelCon = this.GetControllerAt(3);
			this.m_proBar = (UI_petAttriProgressBarNew)this.GetChildAt(2);
		}
	}
}
