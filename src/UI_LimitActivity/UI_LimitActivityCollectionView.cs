/*
 * Gives typed access to a layout with one controller, a loader, a list and two text fields,
 * fetched by index after the base class has built the children. CreateInstance depends on the URL
 * registration in BindAll.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
	public class UI_LimitActivityCollectionView : GComponent
	{
		public Controller m_activityType;
		public GLoader m_advertisingIcon;
		public GList m_collectionViewList;
		public GTextField m_txt_time;
		public GTextField m_tipsText;
		public const string URL = "ui://icm5cc7spn4ib3i";

		public static UI_LimitActivityCollectionView CreateInstance()
		{
			return (UI_LimitActivityCollectionView)UIPackage.CreateObject("UI_LimitActivity", "LimitActivityCollectionView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_activityType = GetControllerAt(0);
			// The list and text fields sit at indices 14, 16 and 18, so moving children in the
			// layout shifts these lookups.
			m_advertisingIcon = (GLoader)GetChildAt(0);
			m_collectionViewList = (GList)GetChildAt(14);
			m_txt_time = (GTextField)GetChildAt(16);
			m_tipsText = (GTextField)GetChildAt(18);
		}
	}
}
