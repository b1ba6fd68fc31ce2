/*
 * Holds the three lists of the inquiry panel. ConstructFromXML fills them from children 1, 5 and 8
 * after the base class has created every child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetEquipExchangeOpenInquireView : GComponent
	{
		public GList m_petDeptList;
		public GList m_petList;
		public GList m_petEquipList;
		public const string URL = "ui://cgim7o6cl02dk7";

		public static UI_PetEquipExchangeOpenInquireView CreateInstance()
		{
			return (UI_PetEquipExchangeOpenInquireView)UIPackage.CreateObject("UI_Pet", "PetEquipExchangeOpenInquireView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The fields stay null until base.ConstructFromXML has run, which is why the binding
			// comes after that call.
			m_petDeptList = (GList)GetChildAt(1);
			m_petList = (GList)GetChildAt(5);
			m_petEquipList = (GList)GetChildAt(8);
		}
	}
}
