/*
 * Binds the parts of one pet entry: two state controllers, a head button and a name field. The
 * base GButton setup must run before the fields are read from child and controller indices.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetItem : GButton
	{
		public Controller m_isHot;
		public Controller m_isLighten;
		public GButton m_petHead;
		public GTextField m_petName;
		public const string URL = "ui://cgim7o6cpa1v7i";

		public static UI_PetItem CreateInstance()
		{
			return (UI_PetItem)UIPackage.CreateObject("UI_Pet", "PetItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller index 0 and child indices 0 and 2 are not bound to fields here.
			m_isHot = GetControllerAt(1);
			m_isLighten = GetControllerAt(2);
			m_petHead = (GButton)GetChildAt(1);
			m_petName = (GTextField)GetChildAt(3);
		}
	}
}
