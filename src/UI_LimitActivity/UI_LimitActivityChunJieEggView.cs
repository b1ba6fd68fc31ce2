/*
 * Gives code typed access to one component layout. The fields hold three controllers and the named
 * children, including 44 light buttons, each found by its fixed position in the layout.
 * CreateInstance asks the package to build the item, and FairyGUI then calls ConstructFromXML on
 * the new object. ConstructFromXML first lets the base class create every child and controller,
 * then stores the ones it needs by index. The custom child types it casts to must already be
 * registered through UI_LimitActivityBinder.BindAll.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
	/// <summary>
	/// Each field stays null until ConstructFromXML has run; after that it refers to the child at
	/// the index used there.
	/// </summary>
	public class UI_LimitActivityChunJieEggView : GComponent
	{
		/// <summary>
		/// The three controllers are looked up by position, as 0, 1 and 2 in declaration order, not
		/// by name. Reordering the controllers in the layout would silently swap their meanings.
		/// </summary>
		public Controller m_lotteryType;
		public Controller m_isSkipCon;
		public Controller m_isConceal;
		public UI_chunjieBg m_bg;
		public GTextField m_txt_time;
		public GRichTextField m_getKeyTxt;
		public GLoader m_itemIcon;
		public GTextField m_number;
		public GButton m_toggleAni;
		public GComponent m_petModel;
		public GTextField m_petName;
		public UI_chunJieDrawEggButton m_buyOneButton;
		public UI_chunJieDrawEggButton m_buyTenButton;
		public UI_chunjiescheduleButton m_bar1;
		public GList m_boxList;
		public GLoader m_eggIcon;
		public GLoader m_mapButton;
		public GLoader m_eggAni;
		public GLoader m_lotteryIcon;
		public UI_xinchunLightButton m_light1;
		public UI_xinchunLightButton m_light2;
		public UI_xinchunLightButton m_light3;
		public UI_xinchunLightButton m_light4;
		public UI_xinchunLightButton m_light5;
		public UI_xinchunLightButton m_light6;
		public UI_xinchunLightButton m_light7;
		public UI_xinchunLightButton m_light8;
		public UI_xinchunLightButton m_light9;
		public UI_xinchunLightButton m_light10;
		public UI_xinchunLightButton m_light11;
		public UI_xinchunLightButton m_light12;
		public UI_xinchunLightButton m_light13;
		public UI_xinchunLightButton m_light14;
		public UI_xinchunLightButton m_light15;
		public UI_xinchunLightButton m_light16;
		public UI_xinchunLightButton m_light17;
		public UI_xinchunLightButton m_light18;
		public UI_xinchunLightButton m_light19;
		public UI_xinchunLightButton m_light20;
		public UI_xinchunLightButton m_light21;
		public UI_xinchunLightButton m_light22;
		public UI_xinchunLightButton m_light23;
		public UI_xinchunLightButton m_light24;
		public UI_xinchunLightButton m_light25;
		public UI_xinchunLightButton m_light26;
		public UI_xinchunLightButton m_light27;
		public UI_xinchunLightButton m_light28;
		public UI_xinchunLightButton m_light29;
		public UI_xinchunLightButton m_light30;
		public UI_xinchunLightButton m_light31;
		public UI_xinchunLightButton m_light32;
		public UI_xinchunLightButton m_light33;
		public UI_xinchunLightButton m_light34;
		public UI_xinchunLightButton m_light35;
		public UI_xinchunLightButton m_light36;
		public UI_xinchunLightButton m_light37;
		public UI_xinchunLightButton m_light38;
		public UI_xinchunLightButton m_light39;
		public UI_xinchunLightButton m_light40;
		public UI_xinchunLightButton m_light41;
		public UI_xinchunLightButton m_light42;
		public UI_xinchunLightButton m_light43;
		public UI_xinchunLightButton m_light44;
		/// <summary>
		/// The same URL is registered in UI_LimitActivityBinder.BindAll, which makes the factory
		/// create this class for the item.
		/// </summary>
		public const string URL = "ui://icm5cc7skzrgrbi8";

		/// <summary>
		/// The cast only succeeds if BindAll has registered URL beforehand. Otherwise the package
		/// returns a plain GComponent and the cast throws InvalidCastException.
		/// </summary>
		public static UI_LimitActivityChunJieEggView CreateInstance()
		{
			return (UI_LimitActivityChunJieEggView)UIPackage.CreateObject("UI_LimitActivity", "LimitActivityChunJieEggView");
		}

		public override void ConstructFromXML(XML xml)
		{
			// This call has to come first, because it creates the children and controllers that
			// the index lookups below read.
			base.ConstructFromXML(xml);

			m_lotteryType = GetControllerAt(0);
			m_isSkipCon = GetControllerAt(1);
			m_isConceal = GetControllerAt(2);
			// Child indices skip numbers, such as 1, 2, 5 and 8, because some children in the
			// layout have no field. If a child is inserted or moved in the layout, these indices
			// point to the wrong object, and a cast to a mismatched type throws.
			m_bg = (UI_chunjieBg)GetChildAt(0);
			m_txt_time = (GTextField)GetChildAt(3);
			m_getKeyTxt = (GRichTextField)GetChildAt(4);
			m_itemIcon = (GLoader)GetChildAt(6);
			m_number = (GTextField)GetChildAt(7);
			m_toggleAni = (GButton)GetChildAt(9);
			m_petModel = (GComponent)GetChildAt(15);
			m_petName = (GTextField)GetChildAt(18);
			m_buyOneButton = (UI_chunJieDrawEggButton)GetChildAt(19);
			m_buyTenButton = (UI_chunJieDrawEggButton)GetChildAt(20);
			m_bar1 = (UI_chunjiescheduleButton)GetChildAt(21);
			m_boxList = (GList)GetChildAt(22);
			m_eggIcon = (GLoader)GetChildAt(23);
			m_mapButton = (GLoader)GetChildAt(25);
			m_eggAni = (GLoader)GetChildAt(26);
			m_lotteryIcon = (GLoader)GetChildAt(27);
			// The lights sit in one contiguous run of children: m_lightN is child 27 + N. For
			// example, m_light1 is child 28 and m_light44 is child 71, giving 44 lights in all.
			m_light1 = (UI_xinchunLightButton)GetChildAt(28);
			m_light2 = (UI_xinchunLightButton)GetChildAt(29);
			m_light3 = (UI_xinchunLightButton)GetChildAt(30);
			m_light4 = (UI_xinchunLightButton)GetChildAt(31);
			m_light5 = (UI_xinchunLightButton)GetChildAt(32);
			m_light6 = (UI_xinchunLightButton)GetChildAt(33);
			m_light7 = (UI_xinchunLightButton)GetChildAt(34);
			m_light8 = (UI_xinchunLightButton)GetChildAt(35);
			m_light9 = (UI_xinchunLightButton)GetChildAt(36);
			m_light10 = (UI_xinchunLightButton)GetChildAt(37);
			m_light11 = (UI_xinchunLightButton)GetChildAt(38);
			m_light12 = (UI_xinchunLightButton)GetChildAt(39);
			m_light13 = (UI_xinchunLightButton)GetChildAt(40);
			m_light14 = (UI_xinchunLightButton)GetChildAt(41);
			m_light15 = (UI_xinchunLightButton)GetChildAt(42);
			m_light16 = (UI_xinchunLightButton)GetChildAt(43);
			m_light17 = (UI_xinchunLightButton)GetChildAt(44);
			m_light18 = (UI_xinchunLightButton)GetChildAt(45);
			m_light19 = (UI_xinchunLightButton)GetChildAt(46);
			m_light20 = (UI_xinchunLightButton)GetChildAt(47);
			m_light21 = (UI_xinchunLightButton)GetChildAt(48);
			m_light22 = (UI_xinchunLightButton)GetChildAt(49);
			m_light23 = (UI_xinchunLightButton)GetChildAt(50);
			m_light24 = (UI_xinchunLightButton)GetChildAt(51);
			m_light25 = (UI_xinchunLightButton)GetChildAt(52);
			m_light26 = (UI_xinchunLightButton)GetChildAt(53);
			m_light27 = (UI_xinchunLightButton)GetChildAt(54);
			m_light28 = (UI_xinchunLightButton)GetChildAt(55);
			m_light29 = (UI_xinchunLightButton)GetChildAt(56);
			m_light30 = (UI_xinchunLightButton)GetChildAt(57);
			m_light31 = (UI_xinchunLightButton)GetChildAt(58);
			m_light32 = (UI_xinchunLightButton)GetChildAt(59);
			m_light33 = (UI_xinchunLightButton)GetChildAt(60);
			m_light34 = (UI_xinchunLightButton)GetChildAt(61);
			m_light35 = (UI_xinchunLightButton)GetChildAt(62);
			m_light36 = (UI_xinchunLightButton)GetChildAt(63);
			m_light37 = (UI_xinchunLightButton)GetChildAt(64);
			m_light38 = (UI_xinchunLightButton)GetChildAt(65);
			m_light39 = (UI_xinchunLightButton)GetChildAt(66);
			m_light40 = (UI_xinchunLightButton)GetChildAt(67);
			m_light41 = (UI_xinchunLightButton)GetChildAt(68);
			m_light42 = (UI_xinchunLightButton)GetChildAt(69);
			m_light43 = (UI_xinchunLightButton)GetChildAt(70);
			m_light44 = (UI_xinchunLightButton)GetChildAt(71);
		}
	}
}
