/*
 * Holds the Illustrate component's UI_comtxtdesc child from index 3, a cast that needs
 * UI_comtxtdesc registered for that package item.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Task
{
	public class UI_Illustrate : GComponent
	{
		public UI_comtxtdesc m_cnt_txtdesc;
		public const string URL = "ui://fhd67j9ducs94";

		public static UI_Illustrate CreateInstance()
		{
			return (UI_Illustrate)UIPackage.CreateObject("UI_Task", "Illustrate");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_cnt_txtdesc = (UI_comtxtdesc)GetChildAt(3);
		}
	}
}
