/*
 * Binds a title text at child 1 and a list at child 2 of a UI_Dungeon component, after the base
 * class has built its display list from XML.
 */
namespace UI_Dungeon
{
	public class UI_PracticeCopyBossView : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_difficultyTitle;
		public FairyGUI.GList m_BossList;
		public const string URL = "ui://gmqu1ewgmzlo1b";

		public static UI_PracticeCopyBossView CreateInstance()
		{
			return (UI_PracticeCopyBossView)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PracticeCopyBossView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_difficultyTitle = (FairyGUI.GTextField)GetChildAt(1);
			m_BossList = (FairyGUI.GList)GetChildAt(2);
		}
	}
}
