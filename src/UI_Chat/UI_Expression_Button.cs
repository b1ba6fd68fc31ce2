/*
 * An expression button from the UI_Chat package, built as a GButton, binding its second
 * controller, a loader and a text field by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_Expression_Button : GButton
	{
		public Controller m_c1;
		public GLoader m_Icon;
		public GTextField m_Character;
		public const string URL = "ui://feg8ydt6m76v10";

		public static UI_Expression_Button CreateInstance()
		{
			// In the package the component is named Expression-Button, with a hyphen where the
			// class name has an underscore.
			return (UI_Expression_Button)UIPackage.CreateObject("UI_Chat", "Expression-Button");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(1);
			m_Icon = (GLoader)GetChildAt(2);
			m_Character = (GTextField)GetChildAt(3);
		}
	}
}
