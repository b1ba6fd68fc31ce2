/*
 * Pet entry button that binds a state controller, an avatar button and five stat texts by child
 * index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_PetItem : GButton
	{
		public Controller m_isState;
		public GButton m_PetAvatar;
		public GTextField m_hp;
		public GTextField m_atk;
		public GTextField m_def;
		public GTextField m_dex;
		public GTextField m_lv;
		public const string URL = "ui://7hgl27bej2l3p";

		public static UI_PetItem CreateInstance()
		{
			return (UI_PetItem)UIPackage.CreateObject("UI_CollectionShop", "PetItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isState = GetControllerAt(1);
			m_PetAvatar = (GButton)GetChildAt(1);
			// Stat texts sit at 4, 7, 10, 13 and 15, and the children between them are not
			// exposed. Reordering the package children breaks these casts.
			m_hp = (GTextField)GetChildAt(4);
			m_atk = (GTextField)GetChildAt(7);
			m_def = (GTextField)GetChildAt(10);
			m_dex = (GTextField)GetChildAt(13);
			m_lv = (GTextField)GetChildAt(15);
		}
	}
}
