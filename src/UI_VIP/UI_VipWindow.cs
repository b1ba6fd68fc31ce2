/*
 * Binds the VIP window's parts to typed fields once the package has built its children. Three of
 * those children are typed as the shown classes UI_VipLevelView, UI_ButtonVipShop and
 * UI_GiftButton. The casts succeed only if UI_VIPBinder.BindAll ran before this window was
 * created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_VIP
{
	public class UI_VipWindow : GComponent
	{
		public Controller m_isShowItemCon;
		public GButton m_Bg;
		public UI_VipLevelView m_vipView;
		public GTextField m_title;
		public GTextField m_vipDes1;
		public UI_ButtonVipShop m_vipshopBtn;
		public UI_GiftButton m_giftButton;
		public GProgressBar m_vipBar;
		public GTextField m_vipProgress;
		public GGraph m_TipsBg;
		public GList m_bagList;
		public const string URL = "ui://21xvmzveoewte";

		public static UI_VipWindow CreateInstance()
		{
			return (UI_VipWindow)UIPackage.CreateObject("UI_VIP", "VipWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isShowItemCon = GetControllerAt(0);
			m_Bg = (GButton)GetChildAt(1);
			// Child 2 is the level view. Its own ConstructFromXML has already bound its buttons by
			// this point.
			m_vipView = (UI_VipLevelView)GetChildAt(2);
			m_title = (GTextField)GetChildAt(5);
			m_vipDes1 = (GTextField)GetChildAt(6);
			// Children 3, 4, 7, 10, 13 and 15 have no field.
			m_vipshopBtn = (UI_ButtonVipShop)GetChildAt(8);
			m_giftButton = (UI_GiftButton)GetChildAt(9);
			m_vipBar = (GProgressBar)GetChildAt(11);
			m_vipProgress = (GTextField)GetChildAt(12);
			m_TipsBg = (GGraph)GetChildAt(14);
			m_bagList = (GList)GetChildAt(16);
		}
	}
}
