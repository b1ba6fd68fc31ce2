/*
 * Button-derived rank row that binds controller 1 and four text fields at children 2 to 5 after
 * base.ConstructFromXML. Controller 0 and children 0 and 1 have no field.
 */
namespace UI_Dungeon
{
	public class UI_RankItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_rankNumCtrl;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GTextField m_rankValue;
		public FairyGUI.GTextField m_ohterRank;
		public FairyGUI.GTextField m_myRank;
		public const string URL = "ui://gmqu1ewgkj8e1";

		public static UI_RankItem CreateInstance()
		{
			return (UI_RankItem)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "RankItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_rankNumCtrl = GetControllerAt(1);
			m_name = (FairyGUI.GTextField)GetChildAt(2);
			m_rankValue = (FairyGUI.GTextField)GetChildAt(3);
			m_ohterRank = (FairyGUI.GTextField)GetChildAt(4);
			m_myRank = (FairyGUI.GTextField)GetChildAt(5);
		}
	}
}
