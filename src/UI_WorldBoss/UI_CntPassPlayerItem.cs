/*
 * Wraps a player item holding a model container at child 1 and a role name text at child 3, cached
 * by ConstructFromXML after the base call.
 */
namespace UI_WorldBoss
{
	public class UI_CntPassPlayerItem : FairyGUI.GComponent
	{
		public FairyGUI.GComponent m_cnt_playerModel;
		public FairyGUI.GTextField m_txt_roleName;
		public const string URL = "ui://3wn4rxy86qmg2u";

		public static UI_CntPassPlayerItem CreateInstance()
		{
			return (UI_CntPassPlayerItem)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntPassPlayerItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_cnt_playerModel = (FairyGUI.GComponent)this.GetChildAt(1);
			this.m_txt_roleName = (FairyGUI.GTextField)this.GetChildAt(3);
		}
	}
}
