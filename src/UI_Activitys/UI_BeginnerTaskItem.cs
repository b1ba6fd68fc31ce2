/*
 * Typed wrapper for one BeginnerTaskItem entry, binding two controllers plus a title, reward list,
 * claim button and progress bar by index.
 */
namespace UI_Activitys
{
	public class UI_BeginnerTaskItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_btnCtr;
		public FairyGUI.Controller m_taskTypeCon;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GList m_rewardList;
		public FairyGUI.GButton m_getRewardBtn;
		public FairyGUI.GProgressBar m_progressBar;
		public const string URL = "ui://br60o1wypl1yrb9y";

		public static UI_BeginnerTaskItem CreateInstance()
		{
			return (UI_BeginnerTaskItem)FairyGUI.UIPackage.CreateObject("UI_Activitys", "BeginnerTaskItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_btnCtr = GetControllerAt(0);
			m_taskTypeCon = GetControllerAt(1);
			// Child 0 is skipped. A change in child order breaks these casts.
			m_title = (FairyGUI.GTextField)GetChildAt(1);
			m_rewardList = (FairyGUI.GList)GetChildAt(2);
			m_getRewardBtn = (FairyGUI.GButton)GetChildAt(3);
			m_progressBar = (FairyGUI.GProgressBar)GetChildAt(4);
		}
	}
}
