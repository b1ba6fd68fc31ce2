/*
 * Exposes the single text field of the UI_Pet AttributeText component; the base XML build must run
 * first because GetChildAt(0) reads a child that the build creates.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_AttributeText : GComponent
	{
		public GTextField m_AttributeText1;

		public const string URL = "ui://cgim7o6cjvgybmg";

		public static UI_AttributeText CreateInstance()
		{
			return (UI_AttributeText)UIPackage.CreateObject("UI_Pet", "AttributeText");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_AttributeText1 = (GTextField)GetChildAt(0);
		}
	}
}
