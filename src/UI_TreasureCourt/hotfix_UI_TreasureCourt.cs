/*
 * Binds the UI_TreasureCourt package. UI_TreasureCourtBinder registers the wrapper types, and each
 * wrapper caches its children and controllers into typed public fields during ConstructFromXML.
 * UI_TreasureCourtWindow is the root and holds the rule, withdraw, mine, sell, browse and filter
 * views as direct children. UI_TreasureView in turn holds a UI_findButton, and
 * UI_TreasureBuyWindow holds a UI_PetDataTag. Because these nested children are created through
 * the factory, BindAll must run before any of them is created, or the casts throw.
 */
namespace UI_TreasureCourt
{
    /// <summary>
    /// Carries both an item block (m_itemFrame through m_item) and a pet block (m_PetDataTag
    /// through m_pet) as fields of one component. Both sets are assigned after construction,
    /// whichever of them the controllers currently show.
    /// </summary>
    public class UI_TreasureBuyWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_isItemOrPet;
        public FairyGUI.Controller m_isCanBuy;
        public FairyGUI.Controller m_isCollect;
        public FairyGUI.GGroup m_frame;
        public FairyGUI.GGroup m_title;
        public FairyGUI.GButton m_closeButton;
        public FairyGUI.GButton m_soldOutButton;
        public FairyGUI.GButton m_anewPutAwayButton;
        public FairyGUI.GTextField m_priceText;
        public FairyGUI.GRichTextField m_deadline;
        public FairyGUI.GButton m_itemFrame;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GTextField m_itemLevel;
        public FairyGUI.GTextField m_itemType;
        public FairyGUI.GLabel m_itemDec;
        public FairyGUI.GGroup m_item;
        public UI_PetDataTag m_PetDataTag;
        public FairyGUI.GComponent m_petModel;
        public FairyGUI.GTextField m_petName;
        public FairyGUI.GButton m_examine;
        public FairyGUI.GButton m_previousName;
        public FairyGUI.GButton m_bindState;
        public FairyGUI.GButton m_gradeButton;
        public FairyGUI.GGroup m_pet;
        public const string URL = "ui://3ufhdtfigv0d1u";

        public static UI_TreasureBuyWindow CreateInstance ()
        {
            return (UI_TreasureBuyWindow)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureBuyWindow");
        }

        /// <summary>
        /// Calls the base first, then reads three controllers and twenty-one children by index.
        /// Children 0 to 2, 4, 10, 12, 13, 16, 18, 23 and 25 exist in the layout but get no field.
        /// </summary>
        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_isItemOrPet = this.GetControllerAt (0);
            this.m_isCanBuy = this.GetControllerAt (1);
            this.m_isCollect = this.GetControllerAt (2);
            // A GGroup does not own its members: they stay siblings in this component, and the
            // group field only refers to the group node itself.
            this.m_frame = (FairyGUI.GGroup)this.GetChildAt (3);
            this.m_title = (FairyGUI.GGroup)this.GetChildAt (5);
            this.m_closeButton = (FairyGUI.GButton)this.GetChildAt (6);
            this.m_soldOutButton = (FairyGUI.GButton)this.GetChildAt (7);
            this.m_anewPutAwayButton = (FairyGUI.GButton)this.GetChildAt (8);
            this.m_priceText = (FairyGUI.GTextField)this.GetChildAt (9);
            // m_deadline is a GRichTextField, unlike the plain GTextField price and name fields.
            // Because GRichTextField derives from GTextField, a cast to GTextField would also
            // succeed, but the reverse would not.
            this.m_deadline = (FairyGUI.GRichTextField)this.GetChildAt (11);
            this.m_itemFrame = (FairyGUI.GButton)this.GetChildAt (14);
            this.m_name = (FairyGUI.GTextField)this.GetChildAt (15);
            this.m_itemLevel = (FairyGUI.GTextField)this.GetChildAt (17);
            this.m_itemType = (FairyGUI.GTextField)this.GetChildAt (19);
            this.m_itemDec = (FairyGUI.GLabel)this.GetChildAt (20);
            this.m_item = (FairyGUI.GGroup)this.GetChildAt (21);
            // The cast to UI_PetDataTag works only after BindAll has registered that type for its
            // URL. That registration passes the URL as a literal string.
            this.m_PetDataTag = (UI_PetDataTag)this.GetChildAt (22);
            this.m_petModel = (FairyGUI.GComponent)this.GetChildAt (24);
            this.m_petName = (FairyGUI.GTextField)this.GetChildAt (26);
            this.m_examine = (FairyGUI.GButton)this.GetChildAt (27);
            this.m_previousName = (FairyGUI.GButton)this.GetChildAt (28);
            this.m_bindState = (FairyGUI.GButton)this.GetChildAt (29);
            this.m_gradeButton = (FairyGUI.GButton)this.GetChildAt (30);
            this.m_pet = (FairyGUI.GGroup)this.GetChildAt (31);
        }
    }

    public class UI_TreasureCourtBinder
    {
        /// <summary>
        /// Registers sixteen wrappers and should be called once, before any TreasureCourt component
        /// is created. Some entries use a class's URL constant and others pass the URL string
        /// directly. Either way the string must equal the package item URL; otherwise that item is
        /// built as a plain component and later casts fail.
        /// </summary>
        public static void BindAll ()
        {
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureBuyWindow.URL, typeof (UI_TreasureBuyWindow));
            // No constant ties this literal to a class, so a change to the package item URL must
            // be made in this string by hand.
            FairyGUI.UIObjectFactory.SetPackageItemExtension ("ui://3ufhdtfilewc1w", typeof (UI_PetDataTag));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureTreeSubItem.URL, typeof (UI_TreasureTreeSubItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureCourtWindow.URL, typeof (UI_TreasureCourtWindow));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureCourtFilterView.URL, typeof (UI_TreasureCourtFilterView));
            FairyGUI.UIObjectFactory.SetPackageItemExtension ("ui://3ufhdtfim4bt1b", typeof (UI_MerchandiseConsignmentWindow));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureCourtWithDrawView.URL, typeof (UI_TreasureCourtWithDrawView));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureCourtRuleView.URL, typeof (UI_TreasureCourtRuleView));
            FairyGUI.UIObjectFactory.SetPackageItemExtension ("ui://3ufhdtfim4bt1l", typeof (UI_Ranking_PetBag));
            FairyGUI.UIObjectFactory.SetPackageItemExtension ("ui://3ufhdtfim4bt1o", typeof (UI_Ranking_OrderGoodsItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension ("ui://3ufhdtfim4bt1s", typeof (UI_SkillIcon));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_findButton.URL, typeof (UI_findButton));
            FairyGUI.UIObjectFactory.SetPackageItemExtension ("ui://3ufhdtfim4btg", typeof (UI_Ranking_TreasureItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureCourtSellView.URL, typeof (UI_TreasureCourtSellView));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureView.URL, typeof (UI_TreasureView));
            FairyGUI.UIObjectFactory.SetPackageItemExtension (UI_TreasureCourtMineView.URL, typeof (UI_TreasureCourtMineView));
        }
    }

    public class UI_TreasureCourtFilterView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeButton;
        public FairyGUI.GButton m_resetButton;
        public FairyGUI.GButton m_confirmButton;
        public FairyGUI.GList m_stateList;
        public FairyGUI.GList m_transList;
        public FairyGUI.GList m_petBlood;
        public FairyGUI.GTextInput m_minLevel;
        public FairyGUI.GTextInput m_priceMin;
        public FairyGUI.GTextInput m_priceMax;
        public FairyGUI.GTextInput m_maxLevel;
        public const string URL = "ui://3ufhdtfim4bt1a";

        public static UI_TreasureCourtFilterView CreateInstance ()
        {
            return (UI_TreasureCourtFilterView)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureCourtFilterView");
        }

        /// <summary>
        /// Reads ten children: three buttons, three lists and four text inputs. The level and price
        /// inputs are raw GTextInput fields. Nothing here parses them or checks that a minimum does
        /// not exceed its maximum; their text is whatever the user typed.
        /// </summary>
        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_closeButton = (FairyGUI.GButton)this.GetChildAt (2);
            this.m_resetButton = (FairyGUI.GButton)this.GetChildAt (3);
            this.m_confirmButton = (FairyGUI.GButton)this.GetChildAt (4);
            this.m_stateList = (FairyGUI.GList)this.GetChildAt (10);
            this.m_transList = (FairyGUI.GList)this.GetChildAt (11);
            this.m_petBlood = (FairyGUI.GList)this.GetChildAt (12);
            this.m_minLevel = (FairyGUI.GTextInput)this.GetChildAt (15);
            this.m_priceMin = (FairyGUI.GTextInput)this.GetChildAt (17);
            // In child order m_priceMax (20) comes before m_maxLevel (22), so index order does not
            // follow the min/max pairing.
            this.m_priceMax = (FairyGUI.GTextInput)this.GetChildAt (20);
            this.m_maxLevel = (FairyGUI.GTextInput)this.GetChildAt (22);
        }
    }

    public class UI_TreasureCourtMineView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_Mine;
        public FairyGUI.Controller m_isShowList;
        public FairyGUI.GList m_VerticalButton;
        public FairyGUI.GList m_collectList;
        public FairyGUI.GList m_orderGoodsCollectList;
        public const string URL = "ui://3ufhdtfim4bts";

        public static UI_TreasureCourtMineView CreateInstance ()
        {
            return (UI_TreasureCourtMineView)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureCourtMineView");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Controllers 0 and 1 are read, and children 1, 6 and 7 are the only bound children.
            // m_VerticalButton here is a GList, while the field with the same name in
            // UI_TreasureView is a GTree.
            this.m_Mine = this.GetControllerAt (0);
            this.m_isShowList = this.GetControllerAt (1);
            this.m_VerticalButton = (FairyGUI.GList)this.GetChildAt (1);
            this.m_collectList = (FairyGUI.GList)this.GetChildAt (6);
            this.m_orderGoodsCollectList = (FairyGUI.GList)this.GetChildAt (7);
        }
    }

    public class UI_TreasureCourtRuleView : FairyGUI.GComponent
    {
        public FairyGUI.GGroup m_frame;
        public FairyGUI.GLabel m_ruleText;
        public FairyGUI.GButton m_affirmButton;
        public const string URL = "ui://3ufhdtfim4bt1h";

        public static UI_TreasureCourtRuleView CreateInstance ()
        {
            return (UI_TreasureCourtRuleView)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureCourtRuleView");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Binds a frame group, a rule label and a confirm button at children 1, 3 and 5.
            // Children 0, 2 and 4 carry no field.
            this.m_frame = (FairyGUI.GGroup)this.GetChildAt (1);
            this.m_ruleText = (FairyGUI.GLabel)this.GetChildAt (3);
            this.m_affirmButton = (FairyGUI.GButton)this.GetChildAt (5);
        }
    }

    public class UI_TreasureCourtSellView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_Sell;
        public FairyGUI.Controller m_isConsignment;
        public FairyGUI.GList m_petList;
        public FairyGUI.GList m_itemList;
        public FairyGUI.GList m_tagList;
        public FairyGUI.GList m_consignmentList;
        public const string URL = "ui://3ufhdtfim4bth";

        public static UI_TreasureCourtSellView CreateInstance ()
        {
            return (UI_TreasureCourtSellView)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureCourtSellView");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Child 7 sits between the tag list and the consignment list and gets no field.
            this.m_Sell = this.GetControllerAt (0);
            this.m_isConsignment = this.GetControllerAt (1);
            this.m_petList = (FairyGUI.GList)this.GetChildAt (4);
            this.m_itemList = (FairyGUI.GList)this.GetChildAt (5);
            this.m_tagList = (FairyGUI.GList)this.GetChildAt (6);
            this.m_consignmentList = (FairyGUI.GList)this.GetChildAt (8);
        }
    }

    /// <summary>
    /// Root component of the package. Every sub-view is a direct child instance created with the
    /// window, so all of them exist, shown or not, once construction finishes.
    /// </summary>
    public class UI_TreasureCourtWindow : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_TreasureCourt;
        public FairyGUI.Controller m_isShowFilterView;
        public FairyGUI.GButton m_Bg;
        public UI_TreasureCourtRuleView m_TreasureCourtRuleView;
        public UI_TreasureCourtWithDrawView m_TreasureCourtWithDrawView;
        public UI_TreasureCourtMineView m_TreasureCourtMineView;
        public UI_TreasureCourtSellView m_TreasureCourtSellView;
        public UI_TreasureView m_TreasureView;
        public UI_TreasureCourtFilterView m_TreasureCourtFilterView;
        public FairyGUI.GList m_tagButton;
        public FairyGUI.GComponent m_cnt_resource;
        public const string URL = "ui://3ufhdtfim4bt19";

        public static UI_TreasureCourtWindow CreateInstance ()
        {
            return (UI_TreasureCourtWindow)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureCourtWindow");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_TreasureCourt = this.GetControllerAt (0);
            this.m_isShowFilterView = this.GetControllerAt (1);
            // Children 1 to 6 are cast to six different wrapper classes, and each cast needs that
            // class's registration from BindAll. One missing entry makes this method throw, so the
            // whole window fails to construct.
            this.m_Bg = (FairyGUI.GButton)this.GetChildAt (0);
            this.m_TreasureCourtRuleView = (UI_TreasureCourtRuleView)this.GetChildAt (1);
            this.m_TreasureCourtWithDrawView = (UI_TreasureCourtWithDrawView)this.GetChildAt (2);
            this.m_TreasureCourtMineView = (UI_TreasureCourtMineView)this.GetChildAt (3);
            this.m_TreasureCourtSellView = (UI_TreasureCourtSellView)this.GetChildAt (4);
            this.m_TreasureView = (UI_TreasureView)this.GetChildAt (5);
            this.m_TreasureCourtFilterView = (UI_TreasureCourtFilterView)this.GetChildAt (6);
            this.m_tagButton = (FairyGUI.GList)this.GetChildAt (7);
            // m_cnt_resource stays a plain GComponent with no wrapper class, so its contents are
            // reached only through generic child lookups.
            this.m_cnt_resource = (FairyGUI.GComponent)this.GetChildAt (8);
        }
    }

    public class UI_TreasureCourtWithDrawView : FairyGUI.GComponent
    {
        public FairyGUI.GGroup m_frame;
        public FairyGUI.GButton m_studyButton;
        public FairyGUI.GLabel m_slideText;
        public const string URL = "ui://3ufhdtfim4bt1g";

        public static UI_TreasureCourtWithDrawView CreateInstance ()
        {
            return (UI_TreasureCourtWithDrawView)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureCourtWithDrawView");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_frame = (FairyGUI.GGroup)this.GetChildAt (1);
            this.m_studyButton = (FairyGUI.GButton)this.GetChildAt (2);
            this.m_slideText = (FairyGUI.GLabel)this.GetChildAt (4);
        }
    }

    public class UI_TreasureTreeSubItem : FairyGUI.GButton
    {
        public FairyGUI.Controller m_ctrl_done;
        public FairyGUI.Controller m_isPetOrItem;
        public FairyGUI.GTextField m_titleText;
        public FairyGUI.GTextField m_petText;
        public FairyGUI.GImage m_redpoint;
        public const string URL = "ui://3ufhdtfilewc1x";

        public static UI_TreasureTreeSubItem CreateInstance ()
        {
            return (UI_TreasureTreeSubItem)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureTreeSubItem");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Controllers start at index 1, so controller 0 is not captured. m_redpoint is a
            // GImage, so only image and general object members such as visible are reachable
            // through it.
            this.m_ctrl_done = this.GetControllerAt (1);
            this.m_isPetOrItem = this.GetControllerAt (2);
            this.m_titleText = (FairyGUI.GTextField)this.GetChildAt (3);
            this.m_petText = (FairyGUI.GTextField)this.GetChildAt (4);
            this.m_redpoint = (FairyGUI.GImage)this.GetChildAt (5);
        }
    }

    public class UI_TreasureView : FairyGUI.GComponent
    {
        public UI_findButton m_findButton;
        public FairyGUI.GButton m_leftButton;
        public FairyGUI.GButton m_rightButton;
        public FairyGUI.GTextInput m_pageNum;
        public FairyGUI.GButton m_screenButton;
        public FairyGUI.GButton m_priceButton;
        public FairyGUI.GList m_petList;
        public FairyGUI.GTree m_VerticalButton;
        public FairyGUI.GTextField m_allPage;
        public const string URL = "ui://3ufhdtfim4bto";

        public static UI_TreasureView CreateInstance ()
        {
            return (UI_TreasureView)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "TreasureView");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Child 1 must be created as UI_findButton, which requires its registration in
            // BindAll; otherwise this cast throws.
            this.m_findButton = (UI_findButton)this.GetChildAt (1);
            this.m_leftButton = (FairyGUI.GButton)this.GetChildAt (2);
            this.m_rightButton = (FairyGUI.GButton)this.GetChildAt (3);
            // m_pageNum is an editable input, while m_allPage is a plain text field. Nothing here
            // keeps the two consistent or bounds the typed page number.
            this.m_pageNum = (FairyGUI.GTextInput)this.GetChildAt (5);
            this.m_screenButton = (FairyGUI.GButton)this.GetChildAt (6);
            this.m_priceButton = (FairyGUI.GButton)this.GetChildAt (7);
            this.m_petList = (FairyGUI.GList)this.GetChildAt (8);
            // The field is a GTree, a GList subclass that adds tree nodes.
            this.m_VerticalButton = (FairyGUI.GTree)this.GetChildAt (9);
            this.m_allPage = (FairyGUI.GTextField)this.GetChildAt (10);
        }
    }

    /// <summary>
    /// A GButton that itself contains a GButton and a text input. The outer button and the inner
    /// m_findButton each raise their own click events.
    /// </summary>
    public class UI_findButton : FairyGUI.GButton
    {
        public FairyGUI.Controller m_Find;
        public FairyGUI.GButton m_findButton;
        public FairyGUI.GTextInput m_name;
        public const string URL = "ui://3ufhdtfim4btc";

        public static UI_findButton CreateInstance ()
        {
            return (UI_findButton)FairyGUI.UIPackage.CreateObject ("UI_TreasureCourt", "findButton");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            // Controller m_Find is at index 0. Children 1 and 3 are bound, and children 0 and 2
            // get no field.
            this.m_Find = this.GetControllerAt (0);
            this.m_findButton = (FairyGUI.GButton)this.GetChildAt (1);
            this.m_name = (FairyGUI.GTextInput)this.GetChildAt (3);
        }
    }
}
