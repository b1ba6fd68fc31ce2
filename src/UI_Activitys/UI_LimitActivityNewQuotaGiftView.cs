/*
 * Binds the LimitActivityNewQuotaGiftView panel, caching its type controller, two lists, a time
 * text and the group that holds it, once FairyGUI has built it from XML.
 */
namespace UI_Activitys
{
	public class UI_LimitActivityNewQuotaGiftView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_type;
		public FairyGUI.GList m_quotaGiftList;
		public FairyGUI.GTextField m_txt_time;
		public FairyGUI.GGroup m_group_time;
		public FairyGUI.GList m_typeList;
		public const string URL = "ui://br60o1wy6qmgrbap";

		public static UI_LimitActivityNewQuotaGiftView CreateInstance()
		{
			return (UI_LimitActivityNewQuotaGiftView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "LimitActivityNewQuotaGiftView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_type = GetControllerAt(0);
			m_quotaGiftList = (FairyGUI.GList)GetChildAt(2);
			m_txt_time = (FairyGUI.GTextField)GetChildAt(5);
			// m_group_time is a GGroup at index 6, right after the text at index 5.
			m_group_time = (FairyGUI.GGroup)GetChildAt(6);
			m_typeList = (FairyGUI.GList)GetChildAt(7);
		}
	}
}
