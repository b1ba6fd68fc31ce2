/*
 * A small UI_Chat component that binds only its rich text field at child 1, after the base builds
 * the layout.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_TeamSpeak2 : GComponent
	{
		public GRichTextField m_txt_content;
		public const string URL = "ui://feg8ydt6te8910f";

		public static UI_TeamSpeak2 CreateInstance()
		{
			return (UI_TeamSpeak2)UIPackage.CreateObject("UI_Chat", "TeamSpeak2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_txt_content = (GRichTextField)GetChildAt(1);
		}
	}
}
