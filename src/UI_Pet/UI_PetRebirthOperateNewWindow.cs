/*
 * Rebirth operation window. It binds three controllers, a close button, pet head and name, a
 * nested attribute item, two lists, action buttons, a nested material item, tip text, an icon
 * loader, a group and a nested selection view. ConstructFromXML reads each part by fixed index
 * after base.ConstructFromXML has built the children. The nested typed children are already set up
 * when this binding runs.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetRebirthOperateNewWindow : GComponent
	{
		public Controller m_isShowList;
		public Controller m_isShowSelectMMView;
		public Controller m_ctrl_Rapidly;
		public GButton m_closeButton;
		public GButton m_PetHead;
		public GTextField m_petName;
		public UI_petReheatAttriNewItem m_nowReheatAttriItem;
		public GList m_resultList;
		public GList m_oneItemList;
		public GButton m_reheatButton;
		public GButton m_saveButton;
		/// <summary>
		/// The nested UI_petReheatMaterItem2 type requires child 19 to be created as that class, or
		/// the cast throws.
		/// </summary>
		public UI_petReheatMaterItem2 m_RapidlyTranscendentItem;
		public GTextField m_tip_text;
		public GLoader m_itemIcon;
		/// <summary>
		/// A GGroup bundles other children of the layout, so it can show, hide or move them as one
		/// unit through this field.
		/// </summary>
		public GGroup m_RapidlyTranscendent;
		public UI_petSelectMMView m_petSelectMMView;
		public const string URL = "ui://cgim7o6cvz0mbfl";

		public static UI_PetRebirthOperateNewWindow CreateInstance()
		{
			return (UI_PetRebirthOperateNewWindow)UIPackage.CreateObject("UI_Pet", "PetRebirthOperateNewWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The three controllers map in order to indices 0, 1 and 2.
			m_isShowList = GetControllerAt(0);
			m_isShowSelectMMView = GetControllerAt(1);
			m_ctrl_Rapidly = GetControllerAt(2);
			// Children 0 to 3 are not bound, and binding starts at index 4.
			m_closeButton = (GButton)GetChildAt(4);
			m_PetHead = (GButton)GetChildAt(5);
			m_petName = (GTextField)GetChildAt(6);
			m_nowReheatAttriItem = (UI_petReheatAttriNewItem)GetChildAt(7);
			m_resultList = (GList)GetChildAt(9);
			m_oneItemList = (GList)GetChildAt(10);
			m_reheatButton = (GButton)GetChildAt(11);
			m_saveButton = (GButton)GetChildAt(15);
			// Indices jump from 15 to 19 and later to 26. Every skipped child stays reachable only
			// by index.
			m_RapidlyTranscendentItem = (UI_petReheatMaterItem2)GetChildAt(19);
			m_tip_text = (GTextField)GetChildAt(21);
			m_itemIcon = (GLoader)GetChildAt(22);
			m_RapidlyTranscendent = (GGroup)GetChildAt(23);
			m_petSelectMMView = (UI_petSelectMMView)GetChildAt(26);
		}
	}
}
