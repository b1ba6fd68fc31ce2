/*
 * Wraps a danmaku entry component from the UI_Activitys package and, once FairyGUI has built it,
 * keeps its first child as the m_title text field.
 */
namespace UI_Activitys
{
	public class UI_DanmuItem : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_title;
		public const string URL = "ui://br60o1wyv1r8rb92";

		public static UI_DanmuItem CreateInstance()
		{
			return (UI_DanmuItem)FairyGUI.UIPackage.CreateObject("UI_Activitys", "DanmuItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(0);
		}
	}
}
