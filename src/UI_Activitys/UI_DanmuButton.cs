/*
 * Typed button wrapper for DanmuButton that exposes child 2 as its content text field.
 */
namespace UI_Activitys
{
	public class UI_DanmuButton : FairyGUI.GButton
	{
		public FairyGUI.GTextField m_txt_content;
		public const string URL = "ui://br60o1wyv1r8rb94";

		public static UI_DanmuButton CreateInstance()
		{
			return (UI_DanmuButton)FairyGUI.UIPackage.CreateObject("UI_Activitys", "DanmuButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_txt_content = (FairyGUI.GTextField)GetChildAt(2);
		}
	}
}
