/*
 * Binds a component whose only cached child is the list at index 0, read after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_MultilingualModule : GComponent
	{
		public GList m_list;
		public const string URL = "ui://5ypvdcdqjbem1t";

		public static UI_MultilingualModule CreateInstance()
		{
			return (UI_MultilingualModule)UIPackage.CreateObject("UI_Login", "MultilingualModule");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_list = (GList)GetChildAt(0);
		}
	}
}
