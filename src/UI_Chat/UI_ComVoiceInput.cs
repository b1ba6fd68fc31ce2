/*
 * A voice input panel from the UI_Chat package. Its record, play, trans, upload and download
 * buttons and a rich text field are bound in order to children 0 to 5.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComVoiceInput : GComponent
	{
		public GButton m_btn_record;
		public GButton m_btn_play;
		public GButton m_btn_trans;
		public GButton m_btn_upload;
		public GButton m_btn_download;
		public GRichTextField m_txt_content;
		public const string URL = "ui://feg8ydt6fvrx10g";

		public static UI_ComVoiceInput CreateInstance()
		{
			return (UI_ComVoiceInput)UIPackage.CreateObject("UI_Chat", "ComVoiceInput");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The casts run in index order. A child of another type at any index throws
			// InvalidCastException and leaves the later fields unset.
			m_btn_record = (GButton)GetChildAt(0);
			m_btn_play = (GButton)GetChildAt(1);
			m_btn_trans = (GButton)GetChildAt(2);
			m_btn_upload = (GButton)GetChildAt(3);
			m_btn_download = (GButton)GetChildAt(4);
			m_txt_content = (GRichTextField)GetChildAt(5);
		}
	}
}
