/*
 * Wraps the BossView component of UI_DragonTideActivity and keeps its first child, a list, in
 * m_bossList after the base class builds it.
 */
namespace UI_DragonTideActivity
{
	public class UI_BossView : FairyGUI.GComponent
	{
		public FairyGUI.GList m_bossList;
		public const string URL = "ui://zfjn2ob7hizvb";

		public static UI_BossView CreateInstance()
		{
			return (UI_BossView)FairyGUI.UIPackage.CreateObject("UI_DragonTideActivity", "BossView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_bossList = (FairyGUI.GList)this.GetChildAt(0);
		}
	}
}
