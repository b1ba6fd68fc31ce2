/*
 * Component for UIBattleSoulSelectFormWindow whose single binding is the close button at child 2,
 * cached after base XML construction.
 */
namespace UI_SoulBattle
{
	public class UI_UIBattleSoulSelectFormWindow : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_closeBtn;
		public const string URL = "ui://elpoh1k1ta18h";

		public static UI_UIBattleSoulSelectFormWindow CreateInstance()
		{
			return (UI_UIBattleSoulSelectFormWindow)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "UIBattleSoulSelectFormWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_closeBtn = (FairyGUI.GButton)GetChildAt(2);
		}
	}
}
