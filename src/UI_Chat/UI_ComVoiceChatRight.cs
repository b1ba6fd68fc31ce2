/*
 * The right-side voice chat entry, with the same six fields as UI_ComVoiceChatLeft, bound by index
 * after the base builds the layout.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComVoiceChatRight : GComponent
	{
		public GRichTextField m_txt_name;
		public GComponent m_cnt_head;
		public GTextField m_txt_level;
		public GButton m_btn_voice;
		public GRichTextField m_txt_content;
		public GTextField m_txt_sec;
		public const string URL = "ui://feg8ydt6e53k10j";

		public static UI_ComVoiceChatRight CreateInstance()
		{
			return (UI_ComVoiceChatRight)UIPackage.CreateObject("UI_Chat", "ComVoiceChatRight");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_txt_name = (GRichTextField)GetChildAt(0);
			m_cnt_head = (GComponent)GetChildAt(1);
			m_txt_level = (GTextField)GetChildAt(2);
			// Here the voice button is child 4 and the content child 5, the reverse of the left
			// entry, so the two classes' index lookups differ.
			m_btn_voice = (GButton)GetChildAt(4);
			m_txt_content = (GRichTextField)GetChildAt(5);
			m_txt_sec = (GTextField)GetChildAt(6);
		}
	}
}
