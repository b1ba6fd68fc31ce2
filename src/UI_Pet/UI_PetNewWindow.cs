/*
 * Main pet window. It gathers eight controllers and dozens of children, including nested typed
 * views for attributes, aptitude, skills, runes, skill shop, training, cultivation and skins,
 * under one component. CreateInstance builds the tree from the package, and ConstructFromXML then
 * binds every field by fixed controller or child index after base.ConstructFromXML has created the
 * children. The nested views are bound by their own ConstructFromXML as FairyGUI creates them, so
 * their fields are usable once this window's binding returns. Every index here depends on the
 * layout's child order: inserting or removing a child shifts every later index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetNewWindow : GComponent
	{
		/// <summary>
		/// These eight controllers are bound in declaration order to controller indices 0 through
		/// 7.
		/// </summary>
		public Controller m_pageCon;
		public Controller m_petLockState;
		public Controller m_isShowPetSkillShopCon;
		public Controller m_isMM;
		public Controller m_isShowTrainingContentCon;
		public Controller m_isShowMMcultivateCon;
		public Controller m_isRideCon;
		public Controller m_fightTypeCon;
		public GButton m_Bg;
		/// <summary>
		/// Typed only as GComponent, so callers see none of the parts inside this child.
		/// </summary>
		public GComponent m_cnt_resource;
		public GList m_pageBtnList;
		public GList m_petList;
		/// <summary>
		/// Three function buttons share the nested type UI_petNewFunctionButton: this one, the
		/// atlas button and the foster button.
		/// </summary>
		public UI_petNewFunctionButton m_storeHouseButton;
		public UI_petNewFunctionButton m_petAtlasButton;
		public GTextField m_petName;
		public GComponent m_petModel;
		public UI_petNewFunctionButton m_fosterMMButton;
		public GImage m_AttributeBG;
		public GList m_AttributeTextList;
		public GTextField m_AttributeText;
		/// <summary>
		/// m_generalButtonNew, m_ShowBtn and m_RemoveBtn all use UI_generalButtonNew, so the three
		/// can be handled the same way.
		/// </summary>
		public UI_generalButtonNew m_generalButtonNew;
		public UI_ResourceButtonNew m_ResourceButtonNew;
		public UI_generalButtonNew m_ShowBtn;
		public UI_generalButtonNew m_RemoveBtn;
		public GButton m_alterName;
		public GButton m_petLockBtn;
		public GButton m_delete;
		public GRichTextField m_fighting;
		public GButton m_addLoyal;
		public GProgressBar m_loyalPro;
		public GButton m_gradeButton;
		public GButton m_bindState;
		public GButton m_previousName;
		public GButton m_isRank;
		public GList m_mmFairyStoneItemList;
		public GButton m_rebirthButton;
		public UI_fightCutButton m_fightCutButton;
		public GButton m_petSafetyLock;
		/// <summary>
		/// From here down, fields hold nested view classes. Each cast requires FairyGUI to have
		/// created that child as exactly that class.
		/// </summary>
		public UI_PetAttributeNewView m_petAttributeNewView;
		public GTextField m_noName;
		public UI_PetAptitudeNewView m_petAptitudeNewView;
		public UI_PetSkillNewView m_petSkillNewView;
		public UI_PetRunesView m_petRunesView;
		public GGraph m_skillShopTouch;
		public UI_PetSkillShopNewView m_petSkillShopNewView;
		public UI_TrainingContentNewView m_trainingContentNewView;
		public UI_PetMMCultivateNewView m_petMMCultivateNewView;
        public UI_PetSkinView m_PetSkinView;
        public const string URL = "ui://cgim7o6cvos3bdv";

		/// <summary>
		/// The cast throws InvalidCastException if the package item is not created as
		/// UI_PetNewWindow.
		/// </summary>
		public static UI_PetNewWindow CreateInstance()
		{
			return (UI_PetNewWindow)UIPackage.CreateObject("UI_Pet", "PetNewWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers come first, in index order, and are available only after
			// base.ConstructFromXML.
			m_pageCon = GetControllerAt(0);
			m_petLockState = GetControllerAt(1);
			m_isShowPetSkillShopCon = GetControllerAt(2);
			m_isMM = GetControllerAt(3);
			m_isShowTrainingContentCon = GetControllerAt(4);
			m_isShowMMcultivateCon = GetControllerAt(5);
			m_isRideCon = GetControllerAt(6);
			m_fightTypeCon = GetControllerAt(7);
			// Child binding skips several indices, for example 3, 7, 9, 11, 12 and 21. Those
			// children stay reachable only through GetChildAt.
			m_Bg = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			m_pageBtnList = (GList)GetChildAt(2);
			m_petList = (GList)GetChildAt(4);
			m_storeHouseButton = (UI_petNewFunctionButton)GetChildAt(5);
			m_petAtlasButton = (UI_petNewFunctionButton)GetChildAt(6);
			m_petName = (GTextField)GetChildAt(8);
			m_petModel = (GComponent)GetChildAt(10);
			m_fosterMMButton = (UI_petNewFunctionButton)GetChildAt(13);
			m_AttributeBG = (GImage)GetChildAt(14);
			m_AttributeTextList = (GList)GetChildAt(15);
			m_AttributeText = (GTextField)GetChildAt(16);
			m_generalButtonNew = (UI_generalButtonNew)GetChildAt(17);
			m_ResourceButtonNew = (UI_ResourceButtonNew)GetChildAt(18);
			m_ShowBtn = (UI_generalButtonNew)GetChildAt(19);
			m_RemoveBtn = (UI_generalButtonNew)GetChildAt(20);
			m_alterName = (GButton)GetChildAt(22);
			m_petLockBtn = (GButton)GetChildAt(23);
			m_delete = (GButton)GetChildAt(24);
			m_fighting = (GRichTextField)GetChildAt(26);
			m_addLoyal = (GButton)GetChildAt(27);
			m_loyalPro = (GProgressBar)GetChildAt(29);
			m_gradeButton = (GButton)GetChildAt(30);
			m_bindState = (GButton)GetChildAt(31);
			m_previousName = (GButton)GetChildAt(32);
			m_isRank = (GButton)GetChildAt(33);
			m_mmFairyStoneItemList = (GList)GetChildAt(35);
			m_rebirthButton = (GButton)GetChildAt(36);
			m_fightCutButton = (UI_fightCutButton)GetChildAt(37);
			m_petSafetyLock = (GButton)GetChildAt(38);
			// The jump from child 38 to 44 skips five children. A layout edit inside that range
			// moves every index below this line.
			m_petAttributeNewView = (UI_PetAttributeNewView)GetChildAt(44);
			m_noName = (GTextField)GetChildAt(45);
			m_petAptitudeNewView = (UI_PetAptitudeNewView)GetChildAt(46);
			m_petSkillNewView = (UI_PetSkillNewView)GetChildAt(47);
			m_petRunesView = (UI_PetRunesView)GetChildAt(48);
			m_skillShopTouch = (GGraph)GetChildAt(49);
			m_petSkillShopNewView = (UI_PetSkillShopNewView)GetChildAt(50);
			// Indices 51 and 53 are skipped between the nested training, cultivation and skin
			// views.
			m_trainingContentNewView = (UI_TrainingContentNewView)GetChildAt(52);
			m_petMMCultivateNewView = (UI_PetMMCultivateNewView)GetChildAt(54);
            m_PetSkinView = (UI_PetSkinView)GetChildAt(55);

		}
	}
}
