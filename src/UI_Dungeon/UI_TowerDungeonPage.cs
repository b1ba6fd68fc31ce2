/*
 * Page component that binds controller 0 and a text field at child 5 once the base class has built
 * its children. Children 0 to 4 have no field.
 */
namespace UI_Dungeon
{
	public class UI_TowerDungeonPage : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_hurtLevel;
		public FairyGUI.GTextField m_hurt;
		public const string URL = "ui://gmqu1ewgkj8er";

		public static UI_TowerDungeonPage CreateInstance()
		{
			return (UI_TowerDungeonPage)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "TowerDungeonPage");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_hurtLevel = GetControllerAt(0);
			m_hurt = (FairyGUI.GTextField)GetChildAt(5);
		}
	}
}
