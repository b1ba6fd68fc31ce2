/*
 * Binds the guardAttriSumUpItem component from the UI_Family package, caching a name text, a
 * UI_familyGuardItemPublicFrame child, a progress bar and a list by index after the base class
 * builds it.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardAttriSumUpItem : GComponent
	{
		public GTextField m_partName;
		public UI_familyGuardItemPublicFrame m_partItem;
		public GProgressBar m_ceilingNumPro;
		public GList m_attriList;
		public const string URL = "ui://afk6ipzjnxo9f6";

		public static UI_guardAttriSumUpItem CreateInstance()
		{
			return (UI_guardAttriSumUpItem)UIPackage.CreateObject("UI_Family", "guardAttriSumUpItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 and 1 stay unbound, so binding starts at index 2.
			m_partName = (GTextField)GetChildAt(2);
			m_partItem = (UI_familyGuardItemPublicFrame)GetChildAt(3);
			m_ceilingNumPro = (GProgressBar)GetChildAt(4);
			m_attriList = (GList)GetChildAt(5);
		}
	}
}
