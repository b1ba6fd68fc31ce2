/*
 * Binds ComModel to typed fields. ConstructFromXML binds controller 0, a graph at child 1 and an
 * image at child 2 after base setup, leaving child 0 unbound.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_ComModel : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_model;
		public FairyGUI.GGraph m_model;
		public FairyGUI.GImage m_touch;
		public const string URL = "ui://h3h6a5f0fhoyhw";

		public static UI_ComModel CreateInstance()
		{
			return (UI_ComModel)FairyGUI.UIPackage.CreateObject("UI_Public", "ComModel");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_model = GetControllerAt(0);
			m_model = (FairyGUI.GGraph)GetChildAt(1);
			m_touch = (FairyGUI.GImage)GetChildAt(2);
		}
	}
}
