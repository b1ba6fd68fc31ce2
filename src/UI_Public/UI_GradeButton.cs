using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Exposes GradeButton as a typed button. ConstructFromXML binds only controller 1 to
	/// m_gradeCon after base setup, and controller 0 is left unbound.
	/// </summary>
	public class UI_GradeButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_gradeCon;
		public const string URL = "ui://h3h6a5f0v594il";

		public static UI_GradeButton CreateInstance()
		{
			return (UI_GradeButton)FairyGUI.UIPackage.CreateObject("UI_Public", "GradeButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_gradeCon = GetControllerAt(1);
		}
	}
}
