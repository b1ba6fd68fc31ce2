/*
 * Wraps the BtnNext component of UI_Dialog, caching its first child as a loader and its first
 * transition in m_t0 so callers can play it after construction.
 */
namespace UI_Dialog
{
	public class UI_BtnNext : FairyGUI.GComponent
	{
		public FairyGUI.GLoader m_icon;
		public FairyGUI.Transition m_t0;
		public const string URL = "ui://f0o86xn8jsp76";

		public static UI_BtnNext CreateInstance()
		{
			return (UI_BtnNext)FairyGUI.UIPackage.CreateObject("UI_Dialog", "BtnNext");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_icon = (FairyGUI.GLoader)this.GetChildAt(0);
			this.m_t0 = this.GetTransitionAt(0);
		}
	}
}
