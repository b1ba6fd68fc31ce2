/*
 * The left-side voice chat entry of the UI_Chat package. It binds name, head, level, content, a
 * voice button and a seconds field by index, the same six fields as UI_ComVoiceChatRight in a
 * different child order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComVoiceChatLeft : GComponent
	{
		public GRichTextField m_txt_name;
		public GComponent m_cnt_head;
		public GTextField m_txt_level;
		public GRichTextField m_txt_content;
		public GButton m_btn_voice;
		public GTextField m_txt_sec;
		public const string URL = "ui://feg8ydt6e53k10i";

		public static UI_ComVoiceChatLeft CreateInstance()
		{
			return (UI_ComVoiceChatLeft)UIPackage.CreateObject("UI_Chat", "ComVoiceChatLeft");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_txt_name = (GRichTextField)GetChildAt(0);
			m_cnt_head = (GComponent)GetChildAt(1);
			m_txt_level = (GTextField)GetChildAt(2);
			// Child 3 has no field, so the content field sits at index 4.
			m_txt_content = (GRichTextField)GetChildAt(4);
			m_btn_voice = (GButton)GetChildAt(5);
			m_txt_sec = (GTextField)GetChildAt(6);
		}
	}
}
