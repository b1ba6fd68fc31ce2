/*
 * Wraps the window that holds the war-makes view, the quota gift view and a button list, binding
 * them by child index once the base build has run.
 */
namespace UI_WarMakes
{
	public class UI_CarefullySelectWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_tagCon;
		public FairyGUI.GButton m_Bg;
		public UI_WarMakesView m_warMakesView;
		public UI_CarefullySelectQuotaGiftView m_carefullySelectQuotaGiftView;
		public FairyGUI.GList m_list_btns;
		public const string URL = "ui://ymabrzrjutzfq";

		public static UI_CarefullySelectWindow CreateInstance()
		{
			return (UI_CarefullySelectWindow)FairyGUI.UIPackage.CreateObject("UI_WarMakes", "CarefullySelectWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_tagCon = this.GetControllerAt(0);
			this.m_Bg = (FairyGUI.GButton)this.GetChildAt(1);
			// These two casts work only if both nested types were registered as package extensions
			// before this window was built; otherwise the children are plain components and the
			// cast throws.
			this.m_warMakesView = (UI_WarMakesView)this.GetChildAt(2);
			this.m_carefullySelectQuotaGiftView = (UI_CarefullySelectQuotaGiftView)this.GetChildAt(3);
			this.m_list_btns = (FairyGUI.GList)this.GetChildAt(4);
		}
	}
}
