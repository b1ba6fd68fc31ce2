/*
 * Button-derived row that binds controller 1, a text field at child 1 and a list at child 2 once
 * base.ConstructFromXML has run.
 */
namespace UI_Dungeon
{
	public class UI_RewardRankItem1 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_hurtRank;
		public FairyGUI.GTextField m_hurt;
		public FairyGUI.GList m_itemList;
		public const string URL = "ui://gmqu1ewgkj8e9";

		public static UI_RewardRankItem1 CreateInstance()
		{
			return (UI_RewardRankItem1)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "RewardRankItem1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_hurtRank = GetControllerAt(1);
			m_hurt = (FairyGUI.GTextField)GetChildAt(1);
			m_itemList = (FairyGUI.GList)GetChildAt(2);
		}
	}
}
