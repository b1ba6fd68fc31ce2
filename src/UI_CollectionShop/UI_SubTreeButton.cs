/*
 * Tree child button that exposes its first child, a loader, as m_bg after the base build. Its URL
 * matches the SubTreeButton entry in the package binder.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_SubTreeButton : GButton
	{
		public GLoader m_bg;
		public const string URL = "ui://7hgl27bej2l3l";

		public static UI_SubTreeButton CreateInstance()
		{
			return (UI_SubTreeButton)UIPackage.CreateObject("UI_CollectionShop", "SubTreeButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GLoader)GetChildAt(0);
		}
	}
}
