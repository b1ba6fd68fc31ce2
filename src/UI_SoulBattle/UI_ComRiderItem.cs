/*
 * Button subclass for ComRiderItem that exposes a selection controller, a model container, four
 * stat text fields, a skill list and four more text fields. All of them are read by fixed child
 * index after XML construction.
 */
namespace UI_SoulBattle
{
	public class UI_ComRiderItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_select;
		public FairyGUI.GComponent m_model;
		public FairyGUI.GTextField m_atk;
		public FairyGUI.GTextField m_dex;
		public FairyGUI.GTextField m_def;
		public FairyGUI.GTextField m_tgh;
		public FairyGUI.GList m_list_skill;
		public FairyGUI.GTextField m_land;
		public FairyGUI.GTextField m_fire;
		public FairyGUI.GTextField m_water;
		public FairyGUI.GTextField m_wind;
		public const string URL = "ui://elpoh1k1i8pgk";

		public static UI_ComRiderItem CreateInstance()
		{
			return (UI_ComRiderItem)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "ComRiderItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_select = GetControllerAt(0);
			m_model = (FairyGUI.GComponent)GetChildAt(2);
			// The stat fields sit at every fourth child (7, 11, 15, 19) and the later fields at
			// every second child (24 to 30). The children in between are unbound, so a layout
			// change that shifts them breaks these casts.
			m_atk = (FairyGUI.GTextField)GetChildAt(7);
			m_dex = (FairyGUI.GTextField)GetChildAt(11);
			m_def = (FairyGUI.GTextField)GetChildAt(15);
			m_tgh = (FairyGUI.GTextField)GetChildAt(19);
			m_list_skill = (FairyGUI.GList)GetChildAt(21);
			m_land = (FairyGUI.GTextField)GetChildAt(24);
			m_fire = (FairyGUI.GTextField)GetChildAt(26);
			m_water = (FairyGUI.GTextField)GetChildAt(28);
			m_wind = (FairyGUI.GTextField)GetChildAt(30);
		}
	}
}
