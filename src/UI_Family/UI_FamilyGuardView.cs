/*
 * Binds the UI_Family package's FamilyGuardView component to typed fields for its controller, two
 * guard buttons, an embedded particulars view and a tips button.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyGuardView : GComponent
	{
		public Controller m_tagCon;
		public UI_guardBeastButton m_button2;
		public UI_guardPersonButton m_button1;
		public UI_FamilyGuardParticularsView m_FamilyGuardParticularsView;
		public GButton m_tipsButton;
		public const string URL = "ui://afk6ipzjcaaub3";

		public static UI_FamilyGuardView CreateInstance()
		{
			return (UI_FamilyGuardView)UIPackage.CreateObject("UI_Family", "FamilyGuardView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_tagCon = GetControllerAt(0);
			// Children are picked by position, with 0 and 3 left unbound, so reordering children
			// in the package shifts these casts onto the wrong objects.
			m_button2 = (UI_guardBeastButton)GetChildAt(1);
			m_button1 = (UI_guardPersonButton)GetChildAt(2);
			m_FamilyGuardParticularsView = (UI_FamilyGuardParticularsView)GetChildAt(4);
			m_tipsButton = (GButton)GetChildAt(5);
		}
	}
}
