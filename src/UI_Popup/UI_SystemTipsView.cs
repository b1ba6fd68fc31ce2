/*
 * Binds the title text at child 2 and the UI_HelpTipsItem at child 3 of the UI_Popup
 * SystemTipsView; the second cast needs UI_HelpTipsItem registered for that child's package item.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Popup
{
	public class UI_SystemTipsView : GComponent
	{
		public GTextField m_title;
		public UI_HelpTipsItem m_content;

		public const string URL = "ui://ipdp1w81i6xl2c";

		public static UI_SystemTipsView CreateInstance()
		{
			return (UI_SystemTipsView)UIPackage.CreateObject("UI_Popup", "SystemTipsView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (GTextField)GetChildAt(2);
			m_content = (UI_HelpTipsItem)GetChildAt(3);
		}
	}
}
