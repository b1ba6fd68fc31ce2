/*
 * Exposes the single tips button of the boss battle tips window, taken as child 0 after base
 * construction.
 */
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyBossBattleTipsWindow : GComponent
	{
		public UI_familyBossBattleTipsButton m_bossButton;
		public const string URL = "ui://afk6ipzjvesj9r";

		public static UI_FamilyBossBattleTipsWindow CreateInstance()
		{
			return (UI_FamilyBossBattleTipsWindow)UIPackage.CreateObject("UI_Family", "FamilyBossBattleTipsWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The child is cast to the custom button type, so UI_FamilyBinder must have registered
			// UI_familyBossBattleTipsButton first, or this line throws.
			m_bossButton = (UI_familyBossBattleTipsButton)GetChildAt(0);
		}
	}
}
