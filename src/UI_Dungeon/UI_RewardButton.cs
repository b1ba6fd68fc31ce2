/*
 * Button with one extra image at child 2, bound after the base button setup; children 0 and 1 have
 * no field here.
 */
namespace UI_Dungeon
{
	public class UI_RewardButton : FairyGUI.GButton
	{
		public FairyGUI.GImage m_redPoint;

		public const string URL = "ui://gmqu1ewgb4701k";

		public static UI_RewardButton CreateInstance()
		{
			return (UI_RewardButton)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "RewardButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_redPoint = (FairyGUI.GImage)GetChildAt(2);
		}
	}
}
