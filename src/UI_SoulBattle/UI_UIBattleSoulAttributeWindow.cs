/*
 * Typed view over UIBattleSoulAttributeWindow. After the base class builds the component from XML,
 * ConstructFromXML caches two controllers and twenty named children, so callers can reach the
 * lists, buttons and text fields directly instead of looking children up by name or index.
 */
namespace UI_SoulBattle
{
	public class UI_UIBattleSoulAttributeWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.Controller m_c2;
		public FairyGUI.GList m_petList;
		public FairyGUI.GButton m_btn_tips;
		public FairyGUI.GButton m_com_title;
		public FairyGUI.GTextField m_petLevel;
		public FairyGUI.GLoader m_petCollectAttriAddButton;
		public FairyGUI.GButton m_petGrowState;
		public FairyGUI.GButton m_quality;
		public FairyGUI.GComponent m_petModel;
		public FairyGUI.GList m_list_skill;
		public FairyGUI.GButton m_btn_rider;
		public FairyGUI.GButton m_btn_fight;
		public FairyGUI.GTextField m_hp;
		public FairyGUI.GTextField m_atk;
		public FairyGUI.GTextField m_def;
		public FairyGUI.GTextField m_dex;
		public FairyGUI.GTextField m_land;
		public FairyGUI.GTextField m_wind;
		public FairyGUI.GTextField m_fire;
		public FairyGUI.GTextField m_water;
		public FairyGUI.GButton m_closeBtn;
		public const string URL = "ui://elpoh1k1ta18c";

		public static UI_UIBattleSoulAttributeWindow CreateInstance()
		{
			return (UI_UIBattleSoulAttributeWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UIBattleSoulAttributeWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call must come first because it creates the children and controllers that
			// the index lookups below read.
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
			m_c2 = GetControllerAt(1);
			m_petList = (FairyGUI.GList)GetChildAt(5);
			m_btn_tips = (FairyGUI.GButton)GetChildAt(6);
			m_com_title = (FairyGUI.GButton)GetChildAt(7);
			m_petLevel = (FairyGUI.GTextField)GetChildAt(10);
			m_petCollectAttriAddButton = (FairyGUI.GLoader)GetChildAt(11);
			m_petGrowState = (FairyGUI.GButton)GetChildAt(12);
			m_quality = (FairyGUI.GButton)GetChildAt(13);
			m_petModel = (FairyGUI.GComponent)GetChildAt(14);
			m_list_skill = (FairyGUI.GList)GetChildAt(16);
			m_btn_rider = (FairyGUI.GButton)GetChildAt(21);
			m_btn_fight = (FairyGUI.GButton)GetChildAt(22);
			// From here the text fields follow a fixed stride in the layout: every fourth child
			// for hp to dex (26 to 38) and every third for land to water (41 to 50). Moving any of
			// the unbound children between them shifts these indices.
			m_hp = (FairyGUI.GTextField)GetChildAt(26);
			m_atk = (FairyGUI.GTextField)GetChildAt(30);
			m_def = (FairyGUI.GTextField)GetChildAt(34);
			m_dex = (FairyGUI.GTextField)GetChildAt(38);
			m_land = (FairyGUI.GTextField)GetChildAt(41);
			m_wind = (FairyGUI.GTextField)GetChildAt(44);
			m_fire = (FairyGUI.GTextField)GetChildAt(47);
			m_water = (FairyGUI.GTextField)GetChildAt(50);
			m_closeBtn = (FairyGUI.GButton)GetChildAt(51);
		}
	}
}
