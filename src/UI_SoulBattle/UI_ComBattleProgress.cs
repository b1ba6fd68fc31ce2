/*
 * Component subclass for ComBattleProgress that keeps a reference to controller 0 after FairyGUI
 * constructs it from the package XML.
 */
namespace UI_SoulBattle
{
	public class UI_ComBattleProgress : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public const string URL = "ui://elpoh1k1ta186";

		public static UI_ComBattleProgress CreateInstance()
		{
			return (UI_ComBattleProgress)FairyGUI.UIPackage.CreateObject("UI_SoulBattle", "ComBattleProgress");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
		}
	}
}
