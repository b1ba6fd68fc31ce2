/*
 * Typed wrappers for four components of the UI_Team package. Each class exposes its package URL
 * and a CreateInstance factory, and has public fields that ConstructFromXML fills by child and
 * controller index. Callers create an instance and then read or wire those fields. The fields stay
 * null until construction has run.
 */
namespace UI_Team
{
    public class UI_ComBtnList : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_txt_name;
        public FairyGUI.GList m_list_btns;
        public const string URL = "ui://fna1qsu2ucs9p";

        /// <summary>
        /// Returns the component only if this class was registered for URL with
        /// FairyGUI.UIObjectFactory.SetPackageItemExtension before the call. Otherwise CreateObject
        /// builds a plain GComponent and the cast throws InvalidCastException.
        /// </summary>
        public static UI_ComBtnList CreateInstance ()
        {
            return (UI_ComBtnList)FairyGUI.UIPackage.CreateObject ("UI_Team", "ComBtnList");
        }

        /// <summary>
        /// Calls the base first so its own setup finishes, then caches children by position; child
        /// 0 gets no field. If the child order changes in the package, a cast throws, or a field
        /// silently binds a different widget of the same type.
        /// </summary>
        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_txt_name = (FairyGUI.GTextField)this.GetChildAt (1);
            this.m_list_btns = (FairyGUI.GList)this.GetChildAt (2);
        }
    }

    public class UI_ComChoisePartner : FairyGUI.GComponent
    {
        public FairyGUI.GGraph m_back;
        public FairyGUI.GButton m_btn_rest;
        public FairyGUI.GList m_list_partners;
        public const string URL = "ui://fna1qsu2ucs9n";

        public static UI_ComChoisePartner CreateInstance ()
        {
            return (UI_ComChoisePartner)FairyGUI.UIPackage.CreateObject ("UI_Team", "ComChoisePartner");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_back = (FairyGUI.GGraph)this.GetChildAt (0);
            this.m_btn_rest = (FairyGUI.GButton)this.GetChildAt (2);
            this.m_list_partners = (FairyGUI.GList)this.GetChildAt (5);
        }
    }

    public class UI_ComListTeam : FairyGUI.GComponent
    {
        public FairyGUI.GList m_list_member;
        public const string URL = "ui://fna1qsu2iya6r";

        public static UI_ComListTeam CreateInstance ()
        {
            return (UI_ComListTeam)FairyGUI.UIPackage.CreateObject ("UI_Team", "ComListTeam");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_list_member = (FairyGUI.GList)this.GetChildAt (0);
        }
    }

    /// <summary>
    /// Derives from GButton, so the list entry keeps button click and selection behaviour. The head
    /// slot at child 3 is typed only as GComponent, so only generic component members are reachable
    /// through m_btn_head.
    /// </summary>
    public class UI_ComPartnerItem : FairyGUI.GButton
    {
        public FairyGUI.GTextField m_txt_name;
        public FairyGUI.GTextField m_txt_level;
        public FairyGUI.GComponent m_btn_head;
        public FairyGUI.GLoader m_equipSign;
        public const string URL = "ui://fna1qsu2ucs9o";

        public static UI_ComPartnerItem CreateInstance ()
        {
            return (UI_ComPartnerItem)FairyGUI.UIPackage.CreateObject ("UI_Team", "ComPartnerItem");
        }

        public override void ConstructFromXML (FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML (xml);

            this.m_txt_name = (FairyGUI.GTextField)this.GetChildAt (1);
            this.m_txt_level = (FairyGUI.GTextField)this.GetChildAt (2);
            this.m_btn_head = (FairyGUI.GComponent)this.GetChildAt (3);
            this.m_equipSign = (FairyGUI.GLoader)this.GetChildAt (4);
        }
    }
}
