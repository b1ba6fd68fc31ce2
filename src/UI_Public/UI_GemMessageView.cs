using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Binds GemMessageView's GList at child 1 to m_gemList after base setup. Child 0 is left
	/// unbound.
	/// </summary>
	public class UI_GemMessageView : FairyGUI.GComponent
	{
		public FairyGUI.GList m_gemList;
		public const string URL = "ui://h3h6a5f0qqel6y";

		public static UI_GemMessageView CreateInstance()
		{
			return (UI_GemMessageView)FairyGUI.UIPackage.CreateObject("UI_Public", "GemMessageView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_gemList = (FairyGUI.GList)GetChildAt(1);
		}
	}
}
