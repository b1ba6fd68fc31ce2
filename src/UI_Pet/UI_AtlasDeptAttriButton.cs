/*
 * Binds a FairyGUI button from the UI_Pet package to typed fields. After the base class builds its
 * children, two text fields are taken by display-list index, and child 1 is skipped.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_AtlasDeptAttriButton : GButton
	{
		public GTextField m_name;
		public GTextField m_attri;

		public const string URL = "ui://cgim7o6clsfvma";

		public static UI_AtlasDeptAttriButton CreateInstance()
		{
			return (UI_AtlasDeptAttriButton)UIPackage.CreateObject("UI_Pet", "AtlasDeptAttriButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_name = (GTextField)GetChildAt(0);
			m_attri = (GTextField)GetChildAt(2);
		}
	}
}
