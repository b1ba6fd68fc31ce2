/*
 * Collection page that exposes two controllers, a tree of pages, an item list and a nested
 * UI_RecycleView. All of them are resolved by position once the base has built the hierarchy.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_CollectionView : GComponent
	{
		public Controller m_bagType;
		public Controller m_isNullList;
		public GTree m_pageList;
		public GList m_itemList;
		public UI_RecycleView m_recycleView;
		public const string URL = "ui://7hgl27bej2l3s";

		public static UI_CollectionView CreateInstance()
		{
			return (UI_CollectionView)UIPackage.CreateObject("UI_CollectionShop", "CollectionView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bagType = GetControllerAt(0);
			m_isNullList = GetControllerAt(1);
			// Controller and child indices are counted separately, so index 0 here is the first
			// child, a tree.
			m_pageList = (GTree)GetChildAt(0);
			m_itemList = (GList)GetChildAt(2);
			m_recycleView = (UI_RecycleView)GetChildAt(3);
		}
	}
}
