/*
 * Typed button wrapper for BeginnerPointBtn that binds two of its controllers and one child button
 * by index after construction.
 */
namespace UI_Activitys
{
	public class UI_BeginnerPointBtn : FairyGUI.GButton
	{
		public FairyGUI.Controller m_awardCtr;
		public FairyGUI.Controller m_taskTypeCon;
		public FairyGUI.GButton m_ItemBtn;
		public const string URL = "ui://br60o1wy9hn3rbaa";

		public static UI_BeginnerPointBtn CreateInstance()
		{
			return (UI_BeginnerPointBtn)FairyGUI.UIPackage.CreateObject("UI_Activitys", "BeginnerPointBtn");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Binds controller indices 1 and 2 and leaves controller 0 unbound. Reordering
			// controllers in the package changes which ones these fields refer to.
			m_awardCtr = GetControllerAt(1);
			m_taskTypeCon = GetControllerAt(2);
			m_ItemBtn = (FairyGUI.GButton)GetChildAt(1);
		}
	}
}
