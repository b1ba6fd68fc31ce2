/*
 * Binds the UI_Family package's FamilyInforMationView component to typed fields: two controllers,
 * action buttons, a message list, a paging list, six tag buttons, a member list and two plain
 * GComponent slots for models. CreateInstance asks UIPackage for the component by package and item
 * name and casts the result, so the package must produce this class for that item.
 * ConstructFromXML fills the fields after the base class has built the children.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyInforMationView : GComponent
	{
		public Controller m_Information;
		public Controller m_btnPos;
		public GButton m_ExitFamilyButton;
		public GButton m_ImpeachmentButton;
		public GButton m_studyButton;
		public GButton m_familyDeed;
		public GList m_familyMessage;
		public GButton m_changeSpriteButton;
		public GButton m_familyRenameButton;
		public GList m_pagingList;
		public UI_GuardianshipAndPurpose m_GuardianshipAndPurpose;
		public GImage m_shaikhName;
		public GTextField m_titleName;
		public GTextField m_serialNumber;
		public GButton m_Conversion_Button;
		public GTextField m_level;
		public GTextField m_post;
		public GTextField m_timeTitle;
		public GButton m_addFriend;
		public UI_tagButton m_nameButton;
		public UI_tagButton m_levelButton;
		public UI_tagButton m_postButton;
		public UI_tagButton m_contriButton;
		public UI_tagButton m_stateButton;
		public UI_tagButton m_finallyTimeButton;
		public GComponent m_petModel;
		public GList m_memberList;
		public GComponent m_leaderModel;
		public GButton m_appointPostButton;
		public GButton m_expelButton;
		public const string URL = "ui://afk6ipzjohiq10";

		public static UI_FamilyInforMationView CreateInstance()
		{
			return (UI_FamilyInforMationView)UIPackage.CreateObject("UI_Family", "FamilyInforMationView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller indices and child indices are separate sequences, so controller 0 and
			// child 0 are unrelated objects.
			m_Information = GetControllerAt(0);
			m_btnPos = GetControllerAt(1);
			m_ExitFamilyButton = (GButton)GetChildAt(0);
			m_ImpeachmentButton = (GButton)GetChildAt(1);
			m_studyButton = (GButton)GetChildAt(2);
			m_familyDeed = (GButton)GetChildAt(3);
			m_familyMessage = (GList)GetChildAt(4);
			m_changeSpriteButton = (GButton)GetChildAt(5);
			m_familyRenameButton = (GButton)GetChildAt(6);
			m_pagingList = (GList)GetChildAt(7);
			m_GuardianshipAndPurpose = (UI_GuardianshipAndPurpose)GetChildAt(8);
			m_shaikhName = (GImage)GetChildAt(9);
			m_titleName = (GTextField)GetChildAt(10);
			// Children 11 to 13 are skipped and left unbound. Only the listed indices have to keep
			// their types in the package layout.
			m_serialNumber = (GTextField)GetChildAt(14);
			m_Conversion_Button = (GButton)GetChildAt(15);
			m_level = (GTextField)GetChildAt(18);
			m_post = (GTextField)GetChildAt(21);
			m_timeTitle = (GTextField)GetChildAt(24);
			m_addFriend = (GButton)GetChildAt(25);
			// The six UI_tagButton children sit at consecutive indices 28 to 33. Inserting a child
			// among them in the package would shift every later binding, including the member list
			// and the last two buttons.
			m_nameButton = (UI_tagButton)GetChildAt(28);
			m_levelButton = (UI_tagButton)GetChildAt(29);
			m_postButton = (UI_tagButton)GetChildAt(30);
			m_contriButton = (UI_tagButton)GetChildAt(31);
			m_stateButton = (UI_tagButton)GetChildAt(32);
			m_finallyTimeButton = (UI_tagButton)GetChildAt(33);
			// The two model slots are typed only as GComponent, so any component placed at indices
			// 34 and 37 passes the cast.
			m_petModel = (GComponent)GetChildAt(34);
			m_memberList = (GList)GetChildAt(35);
			m_leaderModel = (GComponent)GetChildAt(37);
			m_appointPostButton = (GButton)GetChildAt(38);
			m_expelButton = (GButton)GetChildAt(39);
		}
	}
}
