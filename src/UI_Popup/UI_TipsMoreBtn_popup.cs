/*
 * Exposes the list at child 1 of the UI_Popup TipsMoreBtn_popup component, bound after the base
 * class has built its children from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Popup
{
	public class UI_TipsMoreBtn_popup : GComponent
	{
		public GList m_list;

		public const string URL = "ui://ipdp1w81ja7o4";

		public static UI_TipsMoreBtn_popup CreateInstance()
		{
			return (UI_TipsMoreBtn_popup)UIPackage.CreateObject("UI_Popup", "TipsMoreBtn_popup");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list = (GList)GetChildAt(1);
		}
	}
}
