/*
 * Button-derived row that binds a rank text at child 1 and an item list at child 2 after the base
 * button is built. It has no controller fields.
 */
namespace UI_Dungeon
{
	public class UI_RewardRankItem2 : FairyGUI.GButton
	{
		public FairyGUI.GTextField m_rank;
		public FairyGUI.GList m_itemList;
		public const string URL = "ui://gmqu1ewgkj8ea";

		public static UI_RewardRankItem2 CreateInstance()
		{
			return (UI_RewardRankItem2)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "RewardRankItem2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_rank = (FairyGUI.GTextField)GetChildAt(1);
			m_itemList = (FairyGUI.GList)GetChildAt(2);
		}
	}
}
