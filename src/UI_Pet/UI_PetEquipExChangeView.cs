/*
 * Wraps the equipment exchange panel so other code can reach its parts through typed fields. Once
 * FairyGUI builds the component, ConstructFromXML binds one controller, two lists, a text field
 * and a button by fixed index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetEquipExChangeView : GComponent
	{
		public Controller m_isEnough;
		public GList m_petList;
		public GList m_petEquipList;
		public GTextField m_fightText;
		public GButton m_exchangeButton;
		public const string URL = "ui://cgim7o6cl02dk3";

		public static UI_PetEquipExChangeView CreateInstance()
		{
			return (UI_PetEquipExChangeView)UIPackage.CreateObject("UI_Pet", "PetEquipExChangeView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isEnough = GetControllerAt(0);
			m_petList = (GList)GetChildAt(1);
			// Child 2 is skipped. Each index must match the child order in the package layout, or
			// the cast throws InvalidCastException or picks up the wrong object.
			m_petEquipList = (GList)GetChildAt(3);
			m_fightText = (GTextField)GetChildAt(4);
			m_exchangeButton = (GButton)GetChildAt(5);
		}
	}
}
