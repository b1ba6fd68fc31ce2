/*
 * Typed wrapper for CntSpeek that exposes its text field, child 1, as m_txt_speek.
 */
namespace UI_Activitys
{
	public class UI_CntSpeek : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_txt_speek;
		public const string URL = "ui://br60o1wyoo4urb8t";

		public static UI_CntSpeek CreateInstance()
		{
			return (UI_CntSpeek)FairyGUI.UIPackage.CreateObject("UI_Activitys", "CntSpeek");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_txt_speek = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}
