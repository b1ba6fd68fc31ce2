/*
 * Label-derived item that exposes its child 0, a text field, once the base label has been built
 * from XML.
 */
namespace UI_Dungeon
{
	public class UI_RuleDes1 : FairyGUI.GLabel
	{
		public FairyGUI.GTextField m_ruleDes;
		public const string URL = "ui://gmqu1ewgkj8et";

		public static UI_RuleDes1 CreateInstance()
		{
			return (UI_RuleDes1)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "RuleDes1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ruleDes = (FairyGUI.GTextField)GetChildAt(0);
		}
	}
}
