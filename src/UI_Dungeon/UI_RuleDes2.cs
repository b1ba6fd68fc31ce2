/*
 * Same binding as UI_RuleDes1 under another package item: the text field at child 0 of a label,
 * read after base construction.
 */
namespace UI_Dungeon
{
	public class UI_RuleDes2 : FairyGUI.GLabel
	{
		public FairyGUI.GTextField m_ruleDes;
		public const string URL = "ui://gmqu1ewgkj8eu";

		public static UI_RuleDes2 CreateInstance()
		{
			return (UI_RuleDes2)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "RuleDes2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ruleDes = (FairyGUI.GTextField)GetChildAt(0);
		}
	}
}
