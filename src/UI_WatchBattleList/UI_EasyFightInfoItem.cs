/*
 * Wraps a watch-battle row button that shows nickname, number and server text for an upper and a
 * lower side. Each field is bound by its child position after the base class creates the children.
 */
namespace UI_WatchBattleList
{
	public class UI_EasyFightInfoItem : FairyGUI.GButton
	{
		public FairyGUI.GTextField m_upNickText;
		public FairyGUI.GTextField m_downNumText;
		public FairyGUI.GTextField m_downNickText;
		public FairyGUI.GTextField m_upNumText;
		public FairyGUI.GTextField m_downServerText;
		public FairyGUI.GTextField m_upServerText;
		public const string URL = "ui://4850195bb06qi";

		public static UI_EasyFightInfoItem CreateInstance()
		{
			return (UI_EasyFightInfoItem)FairyGUI.UIPackage.CreateObject("UI_WatchBattleList", "EasyFightInfoItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_upNickText = (FairyGUI.GTextField)this.GetChildAt(1);
			this.m_downNumText = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_downNickText = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_upNumText = (FairyGUI.GTextField)this.GetChildAt(4);
			// Children 0 and 5 are left unbound, so these indices must follow the editor's child
			// order exactly.
			this.m_downServerText = (FairyGUI.GTextField)this.GetChildAt(6);
			this.m_upServerText = (FairyGUI.GTextField)this.GetChildAt(7);
		}
	}
}
