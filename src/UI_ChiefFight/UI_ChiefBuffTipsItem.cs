/*
 * Wraps a tip row and maps a rich content text, an icon loader, a title and an lv text to fields
 * by child index, leaving child 1 unbound.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefBuffTipsItem : GComponent
	{
		public GRichTextField m_txt_content;
		public GLoader m_icon;
		public GTextField m_txt_title;
		public GTextField m_lv_content;
		public const string URL = "ui://fw4t9i4jnylt68";

		public static UI_ChiefBuffTipsItem CreateInstance()
		{
			return (UI_ChiefBuffTipsItem)UIPackage.CreateObject("UI_ChiefFight", "ChiefBuffTipsItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_txt_content = (GRichTextField)GetChildAt(0);
			m_icon = (GLoader)GetChildAt(2);
			m_txt_title = (GTextField)GetChildAt(3);
			m_lv_content = (GTextField)GetChildAt(4);
		}
	}
}
