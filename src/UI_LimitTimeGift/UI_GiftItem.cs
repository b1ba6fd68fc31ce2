/*
 * Binds a gift entry from the UI_LimitTimeGift package. Building it from the package runs
 * ConstructFromXML, which caches its button and name text by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitTimeGift
{
	public class UI_GiftItem : GComponent
	{
		public GButton m_item;
		public GTextField m_giftName;
		public const string URL = "ui://2mb8mg5dnopfg";

		public static UI_GiftItem CreateInstance()
		{
			return (UI_GiftItem)UIPackage.CreateObject("UI_LimitTimeGift", "GiftItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_item = (GButton)GetChildAt(1);
			m_giftName = (GTextField)GetChildAt(2);
		}
	}
}
