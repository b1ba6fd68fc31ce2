/*
 * Wraps a window from the UI_WorldBoss package. CreateInstance builds it, and ConstructFromXML
 * caches its first controller and four children, including two lists, in public fields.
 */
namespace UI_WorldBoss
{
	public class UI_BruteForceAttrisWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_pageCtrl;
		public FairyGUI.GButton m_mainPanel;
		public FairyGUI.GButton m_tipsBtn;
		public FairyGUI.GList m_petList;
		public FairyGUI.GList m_list_upgrade;
		public const string URL = "ui://3wn4rxy8flkw46";

		public static UI_BruteForceAttrisWindow CreateInstance()
		{
			return (UI_BruteForceAttrisWindow)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "BruteForceAttrisWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_pageCtrl = this.GetControllerAt(0);
			this.m_mainPanel = (FairyGUI.GButton)this.GetChildAt(0);
			this.m_tipsBtn = (FairyGUI.GButton)this.GetChildAt(1);
			// Index 2 is skipped, so child positions here must match the package layout order
			// exactly or the casts throw.
			this.m_petList = (FairyGUI.GList)this.GetChildAt(3);
			this.m_list_upgrade = (FairyGUI.GList)this.GetChildAt(4);
		}
	}
}
