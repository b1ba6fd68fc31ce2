/*
 * Exposes two controllers, three lists, an aptitude summary item, a text item and two buttons of
 * the UI_Pet PetAptitudeNewView component. All of them are looked up by index after the base class
 * builds the component from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetAptitudeNewView : GComponent
	{
		public Controller m_attriTypeCon;
		public Controller m_isShowRebirth;
		public UI_petAptitudeNewItem m_totalGrowth;
		public GList m_growthList;
		public GComponent m_petAptitudeTextItem;
		public GList m_InitialList;
		public GList m_fullLevelList;
		public GButton m_melTedBtn;
		public GButton m_rebirthBtn;

		public const string URL = "ui://cgim7o6ccc39beq";

		public static UI_PetAptitudeNewView CreateInstance()
		{
			return (UI_PetAptitudeNewView)UIPackage.CreateObject("UI_Pet", "PetAptitudeNewView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_attriTypeCon = GetControllerAt(0);
			m_isShowRebirth = GetControllerAt(1);
			// The cast to UI_petAptitudeNewItem succeeds only if that type is registered as the
			// extension for child 4's package item.
			m_totalGrowth = (UI_petAptitudeNewItem)GetChildAt(4);
			m_growthList = (GList)GetChildAt(6);
			m_petAptitudeTextItem = (GComponent)GetChildAt(7);
			// The lists sit at 6, 11 and 14, and the children between them stay unbound.
			m_InitialList = (GList)GetChildAt(11);
			m_fullLevelList = (GList)GetChildAt(14);
			m_melTedBtn = (GButton)GetChildAt(16);
			m_rebirthBtn = (GButton)GetChildAt(17);
		}
	}
}
