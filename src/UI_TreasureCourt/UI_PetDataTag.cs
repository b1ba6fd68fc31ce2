/*
 * Wraps a pet statistics panel and binds its controllers, text fields, lists and grade button to
 * typed fields once FairyGUI has built its children. The stats are laid out in rows of Lv, Hp,
 * Atk, Def and Dex values, followed by four element fields, experience, growth, fighting and two
 * lists. Every binding is by child position, so it must match the order in the package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_TreasureCourt
{
	public class UI_PetDataTag : GLabel
	{
		public Controller m_isRebirth;
		public Controller m_isMM;
		public GTextField m_nowLv;
		public GTextField m_nowHp;
		public GTextField m_nowAtk;
		public GTextField m_nowDef;
		public GTextField m_nowDex;
		public GTextField m_initialLv;
		public GTextField m_initialHp;
		public GTextField m_initiaAtk;
		public GTextField m_initiaDef;
		public GTextField m_initiaDex;
		public GTextField m_forecastLv;
		public GTextField m_forecastHp;
		public GTextField m_forecastAtk;
		public GTextField m_forecastDef;
		public GTextField m_forecastDex;
		public GTextField m_growUpLv;
		public GTextField m_growUpHp;
		public GTextField m_growUpAtk;
		public GTextField m_growUpDef;
		public GTextField m_growUpDex;
		public GTextField m_earth;
		public GTextField m_water;
		public GTextField m_fire;
		public GTextField m_wind;
		public GTextField m_exp;
		public GTextField m_totalGrowth;
		public GTextField m_fighting;
		public GButton m_petGrowUpState;
		public GList m_petSkillList;
		public GList m_petEquipList;
		public GButton m_gradeButton;
		/// <summary>
		/// URL that registers this class as an extension. Parent components that cast a child to
		/// UI_PetDataTag depend on that registration.
		/// </summary>
		public const string URL = "ui://3ufhdtfilewc1w";

		public static UI_PetDataTag CreateInstance()
		{
			return (UI_PetDataTag)UIPackage.CreateObject("UI_TreasureCourt", "PetDataTag");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Has to run before the lookups, which read the lists this call fills.
			base.ConstructFromXML(xml);

			m_isRebirth = GetControllerAt(0);
			m_isMM = GetControllerAt(1);
			// Children 0 to 15 have no field. The bound fields start at 16 in blocks of five (Lv,
			// Hp, Atk, Def, Dex): now at 16–20, initial at 21–25, forecast at 26–30 and grow-up at
			// 31–35.
			m_nowLv = (GTextField)GetChildAt(16);
			m_nowHp = (GTextField)GetChildAt(17);
			m_nowAtk = (GTextField)GetChildAt(18);
			m_nowDef = (GTextField)GetChildAt(19);
			m_nowDex = (GTextField)GetChildAt(20);
			m_initialLv = (GTextField)GetChildAt(21);
			m_initialHp = (GTextField)GetChildAt(22);
			m_initiaAtk = (GTextField)GetChildAt(23);
			m_initiaDef = (GTextField)GetChildAt(24);
			m_initiaDex = (GTextField)GetChildAt(25);
			m_forecastLv = (GTextField)GetChildAt(26);
			m_forecastHp = (GTextField)GetChildAt(27);
			m_forecastAtk = (GTextField)GetChildAt(28);
			m_forecastDef = (GTextField)GetChildAt(29);
			m_forecastDex = (GTextField)GetChildAt(30);
			m_growUpLv = (GTextField)GetChildAt(31);
			m_growUpHp = (GTextField)GetChildAt(32);
			m_growUpAtk = (GTextField)GetChildAt(33);
			m_growUpDef = (GTextField)GetChildAt(34);
			m_growUpDex = (GTextField)GetChildAt(35);
			// Children 36 to 39 are the four element fields. After them, children 40, 41, 43, 44,
			// 46, 47, 50 and 51 are left unbound.
			m_earth = (GTextField)GetChildAt(36);
			m_water = (GTextField)GetChildAt(37);
			m_fire = (GTextField)GetChildAt(38);
			m_wind = (GTextField)GetChildAt(39);
			m_exp = (GTextField)GetChildAt(42);
			m_totalGrowth = (GTextField)GetChildAt(45);
			m_fighting = (GTextField)GetChildAt(48);
			m_petGrowUpState = (GButton)GetChildAt(49);
			m_petSkillList = (GList)GetChildAt(52);
			m_petEquipList = (GList)GetChildAt(53);
			// This field belongs to the panel, separate from any grade button of a window that
			// holds it.
			m_gradeButton = (GButton)GetChildAt(54);
		}
	}
}
