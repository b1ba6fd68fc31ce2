/*
 * Wraps the fuller watch-battle row button. It binds two model containers, a fight-type label, and
 * nickname, server and number text for each side by child position after the base build.
 */
namespace UI_WatchBattleList
{
	public class UI_NormalFigthInfoItem : FairyGUI.GButton
	{
		public FairyGUI.GComponent m_upModel;
		public FairyGUI.GComponent m_downModel;
		public FairyGUI.GTextField m_fightTypeText;
		public FairyGUI.GTextField m_upNickText;
		public FairyGUI.GTextField m_upNumText;
		public FairyGUI.GTextField m_upServerText;
		public FairyGUI.GTextField m_downNickText;
		public FairyGUI.GTextField m_downServerText;
		public FairyGUI.GTextField m_downNumText;
		public const string URL = "ui://4850195bb06qh";

		public static UI_NormalFigthInfoItem CreateInstance()
		{
			return (UI_NormalFigthInfoItem)FairyGUI.UIPackage.CreateObject("UI_WatchBattleList", "NormalFigthInfoItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The model slots are cast to plain GComponent, so any component child fits there. The
			// text slots must be GTextField, or the cast throws.
			this.m_upModel = (FairyGUI.GComponent)this.GetChildAt(1);
			this.m_downModel = (FairyGUI.GComponent)this.GetChildAt(2);
			// Children 3 and 4 are skipped.
			this.m_fightTypeText = (FairyGUI.GTextField)this.GetChildAt(5);
			this.m_upNickText = (FairyGUI.GTextField)this.GetChildAt(6);
			this.m_upNumText = (FairyGUI.GTextField)this.GetChildAt(7);
			this.m_upServerText = (FairyGUI.GTextField)this.GetChildAt(8);
			this.m_downNickText = (FairyGUI.GTextField)this.GetChildAt(9);
			this.m_downServerText = (FairyGUI.GTextField)this.GetChildAt(10);
			this.m_downNumText = (FairyGUI.GTextField)this.GetChildAt(11);
		}
	}
}
