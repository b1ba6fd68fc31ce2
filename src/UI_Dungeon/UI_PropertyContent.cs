/*
 * Stat panel nested in UI_PetSelectDetailInfoView at child 10. After base.ConstructFromXML it
 * binds four buttons at 4 to 7, a list at 8 and two more buttons at 9 and 10. It then binds four
 * blocks of four text fields.
 */
namespace UI_Dungeon
{
	public class UI_PropertyContent : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_land;
		public FairyGUI.GButton m_water;
		public FairyGUI.GButton m_fire;
		public FairyGUI.GButton m_wind;
		public FairyGUI.GList m_singTipsItemList;
		public FairyGUI.GButton m_totalGrowth;
		public FairyGUI.GButton m_fighting;
		public FairyGUI.GTextField m_nowHp;
		public FairyGUI.GTextField m_initialHp;
		public FairyGUI.GTextField m_growUpHp;
		public FairyGUI.GTextField m_forecastHp;
		public FairyGUI.GTextField m_nowAtk;
		public FairyGUI.GTextField m_initiaAtk;
		public FairyGUI.GTextField m_growUpAtk;
		public FairyGUI.GTextField m_forecasAtk;
		public FairyGUI.GTextField m_nowDef;
		public FairyGUI.GTextField m_initiaDef;
		public FairyGUI.GTextField m_growUpDef;
		public FairyGUI.GTextField m_forecasDef;
		public FairyGUI.GTextField m_nowDex;
		public FairyGUI.GTextField m_initiaDex;
		public FairyGUI.GTextField m_growUpDex;
		public FairyGUI.GTextField m_forecasDex;
		public const string URL = "ui://gmqu1ewgcnxx13d";

		public static UI_PropertyContent CreateInstance()
		{
			return (UI_PropertyContent)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PropertyContent");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 3 have no field.
			m_land = (FairyGUI.GButton)GetChildAt(4);
			m_water = (FairyGUI.GButton)GetChildAt(5);
			m_fire = (FairyGUI.GButton)GetChildAt(6);
			m_wind = (FairyGUI.GButton)GetChildAt(7);
			m_singTipsItemList = (FairyGUI.GList)GetChildAt(8);
			m_totalGrowth = (FairyGUI.GButton)GetChildAt(9);
			m_fighting = (FairyGUI.GButton)GetChildAt(10);
			// Each block binds in the order m_now*, m_initia* or m_initial*, m_growUp*, then
			// m_forecas* or m_forecast*. The blocks start at 14, 20, 27 and 34.
			m_nowHp = (FairyGUI.GTextField)GetChildAt(14);
			m_initialHp = (FairyGUI.GTextField)GetChildAt(15);
			m_growUpHp = (FairyGUI.GTextField)GetChildAt(16);
			m_forecastHp = (FairyGUI.GTextField)GetChildAt(17);
			// The gaps before the blocks differ: three children (11 to 13) before the first, two
			// (18, 19) before the second, and three before each of the third and fourth. So the
			// indices cannot be derived from a fixed stride.
			m_nowAtk = (FairyGUI.GTextField)GetChildAt(20);
			m_initiaAtk = (FairyGUI.GTextField)GetChildAt(21);
			m_growUpAtk = (FairyGUI.GTextField)GetChildAt(22);
			m_forecasAtk = (FairyGUI.GTextField)GetChildAt(23);
			m_nowDef = (FairyGUI.GTextField)GetChildAt(27);
			m_initiaDef = (FairyGUI.GTextField)GetChildAt(28);
			m_growUpDef = (FairyGUI.GTextField)GetChildAt(29);
			m_forecasDef = (FairyGUI.GTextField)GetChildAt(30);
			m_nowDex = (FairyGUI.GTextField)GetChildAt(34);
			m_initiaDex = (FairyGUI.GTextField)GetChildAt(35);
			m_growUpDex = (FairyGUI.GTextField)GetChildAt(36);
			m_forecasDex = (FairyGUI.GTextField)GetChildAt(37);
		}
	}
}
