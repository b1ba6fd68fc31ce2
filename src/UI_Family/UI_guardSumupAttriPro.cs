/*
 * Binds the guardSumupAttriPro component from the UI_Family package, caching a name text at child
 * 0 and a UI_guardSumPro bar at child 1 after the base class builds it.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardSumupAttriPro : GComponent
	{
		public GTextField m_name;
		public UI_guardSumPro m_pro;
		public const string URL = "ui://afk6ipzjnxo9f5";

		public static UI_guardSumupAttriPro CreateInstance()
		{
			return (UI_guardSumupAttriPro)UIPackage.CreateObject("UI_Family", "guardSumupAttriPro");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_name = (GTextField)GetChildAt(0);
			m_pro = (UI_guardSumPro)GetChildAt(1);
		}
	}
}
