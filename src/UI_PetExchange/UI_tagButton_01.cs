/*
 * Binds the time text at child 3 and the image at child 4 of the UI_PetExchange tagButton_01
 * button, once base.ConstructFromXML has created those children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_PetExchange
{
	public class UI_tagButton_01 : GButton
	{
		public GTextField m_time;
		public GImage m_redPoint;

		public const string URL = "ui://3r5um2oshll1e";

		public static UI_tagButton_01 CreateInstance()
		{
			return (UI_tagButton_01)UIPackage.CreateObject("UI_PetExchange", "tagButton_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_time = (GTextField)GetChildAt(3);
			m_redPoint = (GImage)GetChildAt(4);
		}
	}
}
