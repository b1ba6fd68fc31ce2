/*
 * Holds a single list, child 1 of a UI_Dungeon component, bound once base.ConstructFromXML has
 * built the children. Child 0 stays unbound.
 */
namespace UI_Dungeon
{
	public class UI_PracticeBossView : FairyGUI.GComponent
	{
		public FairyGUI.GList m_copyList;
		public const string URL = "ui://gmqu1ewgf95q1d";

		public static UI_PracticeBossView CreateInstance()
		{
			return (UI_PracticeBossView)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PracticeBossView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_copyList = (FairyGUI.GList)GetChildAt(1);
		}
	}
}
