/*
 * Typed view over a UI_Pet component: ConstructFromXML runs the base build first, then binds
 * controller 0 and the text child at index 2, leaving children 0 and 1 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_AttributeItem : GComponent
	{
		public Controller m_button;
		public GTextField m_AttributeText;

		public const string URL = "ui://cgim7o6cswbnbmo";

		public static UI_AttributeItem CreateInstance()
		{
			return (UI_AttributeItem)UIPackage.CreateObject("UI_Pet", "AttributeItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_AttributeText = (GTextField)GetChildAt(2);
		}
	}
}
