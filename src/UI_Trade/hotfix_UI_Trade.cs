/*
 * Binds the UI_Trade package: UI_TradeBinder registers six wrapper classes by URL, after which
 * CreateInstance and nested child creation yield these typed components. UI_TradeWindow composes
 * the others, holding two UI_ComTrade panels, a UI_ComMyPlane and a UI_ComItemNumSet as children.
 * Its casts therefore work only when BindAll ran before the window is built. Each class fills
 * public fields in ConstructFromXML from fixed child and controller indices, which must match the
 * package layout.
 */
namespace UI_Trade
{
    public class UI_ComItemNumSet : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_viewCtrl;
        public FairyGUI.GGraph m_mask;
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GButton m_getBtn;
        public FairyGUI.GButton m_btn_max;
        public FairyGUI.GButton m_btn_sub;
        public FairyGUI.GButton m_btn_add;
        public FairyGUI.GSlider m_slider_num;
        public FairyGUI.GButton m_item;
        public FairyGUI.GTextField m_txt_name;
        public FairyGUI.GTextField m_txt_num;
        public const string URL = "ui://g3ql0e6nrverd";

        /// <summary>
        /// Like the other factories, this casts the CreateObject result, so UI_TradeBinder.BindAll
        /// must have registered this URL first.
        /// </summary>
        public static UI_ComItemNumSet CreateInstance ()
        {
            return (UI_ComItemNumSet)FairyGUI.UIPackage.CreateObject ("UI_Trade", "ComItemNumSet");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Children 1, 2, 4 and 12 exist in the layout but get no field. Child index 0 and
            // controller index 0 come from separate lists, so m_viewCtrl and m_mask do not clash.
            this.m_viewCtrl = this.GetControllerAt (0);
            this.m_mask = (FairyGUI.GGraph)this.GetChildAt (0);
            this.m_closeBtn = (FairyGUI.GButton)this.GetChildAt (3);
            this.m_getBtn = (FairyGUI.GButton)this.GetChildAt (5);
            this.m_btn_max = (FairyGUI.GButton)this.GetChildAt (6);
            this.m_btn_sub = (FairyGUI.GButton)this.GetChildAt (7);
            this.m_btn_add = (FairyGUI.GButton)this.GetChildAt (8);
            // The slider and the max, sub and add buttons are separate fields, and nothing in this
            // class links their values. Code that changes one must update the others and m_txt_num
            // itself.
            this.m_slider_num = (FairyGUI.GSlider)this.GetChildAt (9);
            this.m_item = (FairyGUI.GButton)this.GetChildAt (10);
            this.m_txt_name = (FairyGUI.GTextField)this.GetChildAt (11);
            this.m_txt_num = (FairyGUI.GTextField)this.GetChildAt (13);
        }
    }

    public class UI_ComMyPlane : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_trade;
        public FairyGUI.GList m_list_item;
        public FairyGUI.GTextField m_txt_stone;
        public FairyGUI.GButton m_btn_selected;
        public FairyGUI.GTextInput m_input_stone;
        public FairyGUI.GList m_list_pets;
        public const string URL = "ui://g3ql0e6nrver8";

        public static UI_ComMyPlane CreateInstance ()
        {
            return (UI_ComMyPlane)FairyGUI.UIPackage.CreateObject ("UI_Trade", "ComMyPlane");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // The first bound child is index 5. Children 0 to 4 and the gaps at 7, 8, 10, 11, 13
            // and 15 carry no field.
            this.m_btn_trade = (FairyGUI.GButton)this.GetChildAt (5);
            this.m_list_item = (FairyGUI.GList)this.GetChildAt (6);
            this.m_txt_stone = (FairyGUI.GTextField)this.GetChildAt (9);
            this.m_btn_selected = (FairyGUI.GButton)this.GetChildAt (12);
            this.m_input_stone = (FairyGUI.GTextInput)this.GetChildAt (14);
            this.m_list_pets = (FairyGUI.GList)this.GetChildAt (16);
        }
    }

    /// <summary>
    /// Derives from GButton, so each pet entry can be clicked or selected as a list item.
    /// </summary>
    public class UI_ComPetTrade : FairyGUI.GButton
    {
        public FairyGUI.Controller m_showTypeCon;
        public FairyGUI.Controller m_isState;
        public FairyGUI.GTextField m_petName;
        public FairyGUI.GTextField m_hp;
        public FairyGUI.GButton m_PetAvatar;
        public const string URL = "ui://g3ql0e6nrverb2l";

        public static UI_ComPetTrade CreateInstance ()
        {
            return (UI_ComPetTrade)FairyGUI.UIPackage.CreateObject ("UI_Trade", "ComPetTrade");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Reading starts at controller 1, so controller 0 is not captured. Both controllers
            // are taken by position, so reordering them in the package would swap m_showTypeCon
            // and m_isState without any cast error.
            this.m_showTypeCon = this.GetControllerAt (1);
            this.m_isState = this.GetControllerAt (2);
            this.m_petName = (FairyGUI.GTextField)this.GetChildAt (1);
            this.m_hp = (FairyGUI.GTextField)this.GetChildAt (4);
            this.m_PetAvatar = (FairyGUI.GButton)this.GetChildAt (5);
        }
    }

    /// <summary>
    /// UI_TradeWindow holds two instances of this class, m_cnt_other and m_cnt_my. Each instance
    /// has its own fields and controllers, so changing m_ctrl_side on one does not affect the
    /// other.
    /// </summary>
    public class UI_ComTrade : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_ctrl_side;
        public FairyGUI.Controller m_ctrl_state;
        public FairyGUI.GTextField m_txt_stone;
        public FairyGUI.GList m_list_trade;
        public FairyGUI.GTextField m_txt_name;
        public const string URL = "ui://g3ql0e6nrver2";

        public static UI_ComTrade CreateInstance ()
        {
            return (UI_ComTrade)FairyGUI.UIPackage.CreateObject ("UI_Trade", "ComTrade");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_ctrl_side = this.GetControllerAt (0);
            this.m_ctrl_state = this.GetControllerAt (1);
            this.m_txt_stone = (FairyGUI.GTextField)this.GetChildAt (4);
            this.m_list_trade = (FairyGUI.GList)this.GetChildAt (6);
            this.m_txt_name = (FairyGUI.GTextField)this.GetChildAt (8);
        }
    }

    /// <summary>
    /// List entry wrapper whose only bound child is an inner GButton at index 0.
    /// </summary>
    public class UI_ComTradeItem : FairyGUI.GButton
    {
        public FairyGUI.GButton m_item;
        public const string URL = "ui://g3ql0e6nrverc";

        public static UI_ComTradeItem CreateInstance ()
        {
            return (UI_ComTradeItem)FairyGUI.UIPackage.CreateObject ("UI_Trade", "ComTradeItem");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_item = (FairyGUI.GButton)this.GetChildAt (0);
        }
    }

    public class UI_TradeBinder
    {
        /// <summary>
        /// Registers every Trade wrapper and should be called once, before any of them is created.
        /// The order of these calls does not matter. All of them must complete before
        /// UI_TradeWindow is created, though, because its children are built through the same
        /// factory.
        /// </summary>
        public static void BindAll ()
        {
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TradeWindow.URL, typeof (UI_TradeWindow));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_ComTrade.URL, typeof (UI_ComTrade));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_ComMyPlane.URL, typeof (UI_ComMyPlane));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_ComPetTrade.URL, typeof (UI_ComPetTrade));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_ComTradeItem.URL, typeof (UI_ComTradeItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_ComItemNumSet.URL, typeof (UI_ComItemNumSet));
        }
    }

    public class UI_TradeWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_ctrl_view;
        public FairyGUI.GButton m_bgFrame;
        public UI_ComTrade m_cnt_other;
        public UI_ComTrade m_cnt_my;
        public UI_ComMyPlane m_cnt_myinfo;
        public FairyGUI.GComponent m_cnt_resource;
        public UI_ComItemNumSet m_cnt_settle;
        public const string URL = "ui://g3ql0e6nrver0";

        public static UI_TradeWindow CreateInstance ()
        {
            return (UI_TradeWindow)FairyGUI.UIPackage.CreateObject ("UI_Trade", "TradeWindow");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_ctrl_view = this.GetControllerAt (0);
            this.m_bgFrame = (FairyGUI.GButton)this.GetChildAt (0);
            // m_cnt_other and m_cnt_my are both cast to UI_ComTrade, so an unregistered
            // UI_ComTrade URL makes both casts throw. Children 3 and 6 carry no field.
            this.m_cnt_other = (UI_ComTrade)this.GetChildAt (1);
            this.m_cnt_my = (UI_ComTrade)this.GetChildAt (2);
            this.m_cnt_myinfo = (UI_ComMyPlane)this.GetChildAt (4);
            this.m_cnt_resource = (FairyGUI.GComponent)this.GetChildAt (5);
            this.m_cnt_settle = (UI_ComItemNumSet)this.GetChildAt (7);
        }
    }
}
