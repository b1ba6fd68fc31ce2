/*
 * Root of the equipment exchange window. It nests the exchange panel and the inquiry panel as
 * typed children, and adds a tag list, its controller, a background and a tips button.
 * CreateInstance builds the whole tree from the package, and ConstructFromXML then hands out the
 * typed references.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetEquipExchangeWindow : GComponent
	{
		public Controller m_tagButtonCon;
		public GButton m_Bg;
		public UI_PetEquipExChangeView m_PetEquipExChangeView;
		public UI_PetEquipExchangeOpenInquireView m_PetEquipExchangeOpenInquireView;
		public GList m_tagButtonList;
		public GButton m_tipsBtn;
		public const string URL = "ui://cgim7o6cl02djt";

		public static UI_PetEquipExchangeWindow CreateInstance()
		{
			return (UI_PetEquipExchangeWindow)UIPackage.CreateObject("UI_Pet", "PetEquipExchangeWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_tagButtonCon = GetControllerAt(0);
			m_Bg = (GButton)GetChildAt(0);
			// This cast and the next succeed only if FairyGUI created children 1 and 2 as these
			// classes. Their own fields are bound while the children are built inside
			// base.ConstructFromXML.
			m_PetEquipExChangeView = (UI_PetEquipExChangeView)GetChildAt(1);
			m_PetEquipExchangeOpenInquireView = (UI_PetEquipExchangeOpenInquireView)GetChildAt(2);
			m_tagButtonList = (GList)GetChildAt(3);
			m_tipsBtn = (GButton)GetChildAt(4);
		}
	}
}
