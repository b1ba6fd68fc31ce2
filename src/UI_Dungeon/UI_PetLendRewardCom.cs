/*
 * Exposes a list at child 0 and a text field at child 2 of a UI_Dungeon component, read after
 * base.ConstructFromXML has built the children. Child 1 stays unbound.
 */
namespace UI_Dungeon
{
	public class UI_PetLendRewardCom : FairyGUI.GComponent
	{
		public FairyGUI.GList m_rewardList;
		public FairyGUI.GTextField m_leverText;
		public const string URL = "ui://gmqu1ewgcnxx13l";

		public static UI_PetLendRewardCom CreateInstance()
		{
			return (UI_PetLendRewardCom)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetLendRewardCom");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_rewardList = (FairyGUI.GList)GetChildAt(0);
			m_leverText = (FairyGUI.GTextField)GetChildAt(2);
		}
	}
}
