/*
 * Wraps a list item from UI_WorldBoss with an icon, three text fields, a model container, a jump
 * loader, and a refresh-time image and text, cached in ConstructFromXML from consecutive child
 * indexes 1 to 8.
 */
namespace UI_WorldBoss
{
	public class UI_CntPassBossItem : FairyGUI.GComponent
	{
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GTextField m_txt_level;
		public FairyGUI.GTextField m_txt_left;
		public FairyGUI.GTextField m_txt_map;
		public FairyGUI.GComponent m_cnt_bossModel;
		public FairyGUI.GLoader m_BtnJumpMap;
		public FairyGUI.GImage m_RefreshTimeBG;
		public FairyGUI.GTextField m_RefreshTimeText;
		public const string URL = "ui://3wn4rxy86qmg2t";

		public static UI_CntPassBossItem CreateInstance()
		{
			return (UI_CntPassBossItem)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntPassBossItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_icon = (FairyGUI.GLoader)this.GetChildAt(1);
			this.m_txt_level = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_txt_left = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_txt_map = (FairyGUI.GTextField)this.GetChildAt(4);
			// Child 0 is not cached but every index from 1 to 8 is, so inserting a child anywhere
			// before index 8 shifts all later casts.
			this.m_cnt_bossModel = (FairyGUI.GComponent)this.GetChildAt(5);
			this.m_BtnJumpMap = (FairyGUI.GLoader)this.GetChildAt(6);
			this.m_RefreshTimeBG = (FairyGUI.GImage)this.GetChildAt(7);
			this.m_RefreshTimeText = (FairyGUI.GTextField)this.GetChildAt(8);
		}
	}
}
