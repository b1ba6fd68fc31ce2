/*
 * Wraps an info component whose ConstructFromXML caches two text fields and two lists from
 * children 7 to 10, leaving the earlier children uncached.
 */
namespace UI_WorldBoss
{
	public class UI_CntAttrisInfo : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_growUp1;
		public FairyGUI.GTextField m_growUp2;
		public FairyGUI.GList m_attriList1;
		public FairyGUI.GList m_attriList2;
		public const string URL = "ui://3wn4rxy86qmg2v";

		public static UI_CntAttrisInfo CreateInstance()
		{
			return (UI_CntAttrisInfo)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntAttrisInfo");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// These fields stay null until ConstructFromXML runs during object creation, so read
			// them only after CreateInstance returns.
			this.m_growUp1 = (FairyGUI.GTextField)this.GetChildAt(7);
			this.m_growUp2 = (FairyGUI.GTextField)this.GetChildAt(8);
			this.m_attriList1 = (FairyGUI.GList)this.GetChildAt(9);
			this.m_attriList2 = (FairyGUI.GList)this.GetChildAt(10);
		}
	}
}
