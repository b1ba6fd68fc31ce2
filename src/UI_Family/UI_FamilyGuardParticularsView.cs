/*
 * Binds three controllers and forty-six children of a large FairyGUI component to typed fields.
 * Each is assigned by index in ConstructFromXML, after the base class has built the tree. Besides
 * plain FairyGUI types, seventeen fields use extension classes: one UI_familyGuardItemPublicFrame
 * and two rows of eight part buttons with a distinct class per slot. Every one of those classes
 * must be registered for its cast to hold. All fields are null until ConstructFromXML runs.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyGuardParticularsView : GComponent
	{
		public FairyGUI.Controller m_cultivateStateCon;
		public FairyGUI.Controller m_guardTypeCon;
		public FairyGUI.Controller m_isBreakCon;
		public FairyGUI.GButton m_returnButton;
		public FairyGUI.GButton m_lookButton;
		public FairyGUI.GTextField m_name;
		public UI_familyGuardItemPublicFrame m_partItem;
		public FairyGUI.GTextField m_partName;
		public FairyGUI.GTextField m_ceilingNum;
		public FairyGUI.GProgressBar m_ceilingNumPro;
		public FairyGUI.GButton m_breakButton;
		public FairyGUI.GTextField m_isShowTips;
		public FairyGUI.GList m_attriList;
		public FairyGUI.GTextField m_complementSuccess;
		public FairyGUI.GList m_complementItemList;
		public FairyGUI.GButton m_complementButton;
		public FairyGUI.GTextField m_complementNum;
		public FairyGUI.GTextField m_complementForecastNum;
		public FairyGUI.GTextField m_breakTips;
		public FairyGUI.GTextField m_breakTips1;
		public FairyGUI.GButton m_previewButton;
		public FairyGUI.GTextField m_comprehendSuccess;
		public FairyGUI.GList m_comprehendItemList;
		public FairyGUI.GButton m_comprehendButton;
		public FairyGUI.GTextField m_comprehendNum;
		public FairyGUI.GTextField m_scopeText;
		public FairyGUI.GList m_comprehendItemList1;
		public FairyGUI.GButton m_comprehendButton1;
		public FairyGUI.GTextField m_scopeText1;
		public FairyGUI.GTextField m_singleMaxTitle;
		public FairyGUI.GButton m_previewButton1;
		public UI_guardPeoplePartButton1 m_people0;
		public UI_guardPeoplePartButton2 m_people1;
		public UI_guardPeoplePartButton3 m_people2;
		public UI_guardPeoplePartButton4 m_people3;
		public UI_guardPeoplePartButton5 m_people4;
		public UI_guardPeoplePartButton6 m_people5;
		public UI_guardPeoplePartButton7 m_people6;
		public UI_guardPeoplePartButton8 m_people7;
		public UI_guardPetPartButton1 m_pet0;
		public UI_guardPetPartButton2 m_pet1;
		public UI_guardPetPartButton3 m_pet2;
		public UI_guardPetPartButton4 m_pet3;
		public UI_guardPetPartButton5 m_pet4;
		public UI_guardPetPartButton6 m_pet5;
		public UI_guardPetPartButton7 m_pet6;
		public UI_guardPetPartButton8 m_pet7;
		public FairyGUI.GButton m_guardCutButton;
		public FairyGUI.GButton m_tipsButton;

		public const string URL = "ui://afk6ipzjcaaubo";

		public static UI_FamilyGuardParticularsView CreateInstance()
		{
			return (UI_FamilyGuardParticularsView)UIPackage.CreateObject("UI_Family", "FamilyGuardParticularsView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The three controllers are read at indices 0 to 2, counted separately from child
			// positions.
			m_cultivateStateCon = GetControllerAt(0);
			m_guardTypeCon = GetControllerAt(1);
			m_isBreakCon = GetControllerAt(2);
			// Children 0 and 1 have no field, so the first child lookup is at index 2.
			m_returnButton = (GButton)GetChildAt(2);
			m_lookButton = (GButton)GetChildAt(3);
			m_name = (GTextField)GetChildAt(4);
			// Requires the child at index 7 to be created as UI_familyGuardItemPublicFrame; a
			// plain component there throws InvalidCastException.
			m_partItem = (UI_familyGuardItemPublicFrame)GetChildAt(7);
			m_partName = (GTextField)GetChildAt(8);
			m_ceilingNum = (GTextField)GetChildAt(9);
			m_ceilingNumPro = (GProgressBar)GetChildAt(10);
			m_breakButton = (GButton)GetChildAt(11);
			m_isShowTips = (GTextField)GetChildAt(13);
			m_attriList = (GList)GetChildAt(14);
			m_complementSuccess = (GTextField)GetChildAt(16);
			m_complementItemList = (GList)GetChildAt(17);
			m_complementButton = (GButton)GetChildAt(18);
			m_complementNum = (GTextField)GetChildAt(19);
			m_complementForecastNum = (GTextField)GetChildAt(20);
			m_breakTips = (GTextField)GetChildAt(21);
			m_breakTips1 = (GTextField)GetChildAt(22);
			m_previewButton = (GButton)GetChildAt(23);
			// Indices 24 to 26 are skipped, and the next group runs from 27 to 34 without gaps.
			m_comprehendSuccess = (GTextField)GetChildAt(27);
			m_comprehendItemList = (GList)GetChildAt(28);
			m_comprehendButton = (GButton)GetChildAt(29);
			m_comprehendNum = (GTextField)GetChildAt(30);
			m_scopeText = (GTextField)GetChildAt(31);
			m_comprehendItemList1 = (GList)GetChildAt(32);
			m_comprehendButton1 = (GButton)GetChildAt(33);
			m_scopeText1 = (GTextField)GetChildAt(34);
			// Another unbound run covers indices 35 to 38.
			m_singleMaxTitle = (GTextField)GetChildAt(39);
			m_previewButton1 = (GButton)GetChildAt(40);
			// The eight people slots run from index 42 to 49. Field suffixes 0 to 7 pair with
			// class suffixes 1 to 8, so m_people0 holds UI_guardPeoplePartButton1. Each index must
			// hold exactly its matching class, or its cast throws.
			m_people0 = (UI_guardPeoplePartButton1)GetChildAt(42);
			m_people1 = (UI_guardPeoplePartButton2)GetChildAt(43);
			m_people2 = (UI_guardPeoplePartButton3)GetChildAt(44);
			m_people3 = (UI_guardPeoplePartButton4)GetChildAt(45);
			m_people4 = (UI_guardPeoplePartButton5)GetChildAt(46);
			m_people5 = (UI_guardPeoplePartButton6)GetChildAt(47);
			m_people6 = (UI_guardPeoplePartButton7)GetChildAt(48);
			m_people7 = (UI_guardPeoplePartButton8)GetChildAt(49);
			// Index 50 sits unbound between the two rows. The pet slots repeat the same pairing
			// over indices 51 to 58, so m_pet0 holds UI_guardPetPartButton1.
			m_pet0 = (UI_guardPetPartButton1)GetChildAt(51);
			m_pet1 = (UI_guardPetPartButton2)GetChildAt(52);
			m_pet2 = (UI_guardPetPartButton3)GetChildAt(53);
			m_pet3 = (UI_guardPetPartButton4)GetChildAt(54);
			m_pet4 = (UI_guardPetPartButton5)GetChildAt(55);
			m_pet5 = (UI_guardPetPartButton6)GetChildAt(56);
			m_pet6 = (UI_guardPetPartButton7)GetChildAt(57);
			m_pet7 = (UI_guardPetPartButton8)GetChildAt(58);
			// Index 59 is skipped; the last two buttons end the lookups at indices 60 and 61.
			m_guardCutButton = (GButton)GetChildAt(60);
			m_tipsButton = (GButton)GetChildAt(61);
		}
	}
}
