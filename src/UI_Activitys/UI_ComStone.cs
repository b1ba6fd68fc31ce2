/*
 * Typed wrapper for ComStone that binds its background image, child 0, and its time text, child 1.
 */
namespace UI_Activitys
{
	public class UI_ComStone : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_bg_stone;
		public FairyGUI.GTextField m_txt_time;
		public const string URL = "ui://br60o1wyv1r8rb9i";

		public static UI_ComStone CreateInstance()
		{
			return (UI_ComStone)FairyGUI.UIPackage.CreateObject("UI_Activitys", "ComStone");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg_stone = (FairyGUI.GImage)GetChildAt(0);
			m_txt_time = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}
