/*
 * Wraps the OnePieceBossWindow component, caching its first controller and five children. One of
 * them is a nested UI_BossView at position 5, and its cast needs the binder's registration to
 * succeed.
 */
namespace UI_DragonTideActivity
{
	public class UI_OnePieceBossWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isNullList;
		public FairyGUI.GButton m_Bg;
		public UI_DragonTideActivity.UI_BossView m_bossView;
		public FairyGUI.GLabel m_recordlListText;
		public FairyGUI.GList m_rewardList;
		public FairyGUI.GTextField m_des;
		public const string URL = "ui://zfjn2ob7hizv8";

		public static UI_OnePieceBossWindow CreateInstance()
		{
			return (UI_OnePieceBossWindow)FairyGUI.UIPackage.CreateObject("UI_DragonTideActivity", "OnePieceBossWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isNullList = this.GetControllerAt(0);
			// Only children 0, 5, 7, 11 and 16 are bound; the rest have no field.
			this.m_Bg = (FairyGUI.GButton)this.GetChildAt(0);
			this.m_bossView = (UI_DragonTideActivity.UI_BossView)this.GetChildAt(5);
			this.m_recordlListText = (FairyGUI.GLabel)this.GetChildAt(7);
			this.m_rewardList = (FairyGUI.GList)this.GetChildAt(11);
			this.m_des = (FairyGUI.GTextField)this.GetChildAt(16);
		}
	}
}
