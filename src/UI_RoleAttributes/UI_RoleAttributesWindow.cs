/*
 * Binds the main role attributes screen: two controllers, the background, resource and model
 * holders, title and navigation buttons, attribute and role info panels, the nature info panel,
 * four stat rows each with a left and a right button, the confirm, cancel and auto add buttons
 * with their groups, and the attribute select panel. Children 0 to 31 are bound in order, except
 * index 3, which is skipped.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
	public class UI_RoleAttributesWindow : GComponent
	{
		public Controller m_ctrl_btn_show;
		public Controller m_ctrl_attri_select;
		public GButton m_Bg;
		public GComponent m_cnt_resource;
		public GButton m_btn_attr_show;
		public GComponent m_cnt_model;
		public GButton m_btn_title;
		public UI_roleGeneralButton m_practiceButton;
		public UI_roleGeneralButton m_btn_jiezhi;
		public UI_roleGeneralButton m_btn_fetters;
		public UI_RoleTitleCom m_RoleTitleCom;
		public GButton m_btn_change_title;
		public GButton m_campBtn;
		public UI_ComAttris2 m_attr2_info;
		public UI_ComAttris1 m_attr1_info;
		public UI_ComRoleInfo1 m_cnt_roleInfo;
		public UI_RoleComNatureInfo m_cnt_nature_info;
		public GButton m_btn_vit_l;
		public GButton m_btn_vit_r;
		public GButton m_btn_tgh_l;
		public GButton m_btn_tgh_r;
		public GButton m_btn_str_l;
		public GButton m_btn_str_r;
		public GButton m_btn_dex_l;
		public GButton m_btn_dex_r;
		public GButton m_btn_cancel_add;
		public GButton m_btn_auto_add;
		public GButton m_btn_ok;
		public GGroup m_cnt_auto_btns;
		public GButton m_btn_attr_statery;
		public GButton m_btn_point_add;
		public GGroup m_cnt_btns;
		public UI_ComAddAttris m_cnt_attri_select;

		public const string URL = "ui://qqe8rdvlfhoy0";

		public static UI_RoleAttributesWindow CreateInstance()
		{
			return (UI_RoleAttributesWindow)UIPackage.CreateObject("UI_RoleAttributes", "RoleAttributesWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call builds the children and controllers, so it must come before any lookup
			// below.
			base.ConstructFromXML(xml);

			m_ctrl_btn_show = GetControllerAt(0);
			m_ctrl_attri_select = GetControllerAt(1);
			m_Bg = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			m_btn_attr_show = (GButton)GetChildAt(2);
			m_cnt_model = (GComponent)GetChildAt(4);
			m_btn_title = (GButton)GetChildAt(5);
			// Children 6 to 8 are all UI_roleGeneralButton, and children 9, 12 to 15 and 31 use
			// other registered package types; each of these casts needs
			// UI_RoleAttributesBinder.BindAll to have run first.
			m_practiceButton = (UI_roleGeneralButton)GetChildAt(6);
			m_btn_jiezhi = (UI_roleGeneralButton)GetChildAt(7);
			m_btn_fetters = (UI_roleGeneralButton)GetChildAt(8);
			m_RoleTitleCom = (UI_RoleTitleCom)GetChildAt(9);
			m_btn_change_title = (GButton)GetChildAt(10);
			m_campBtn = (GButton)GetChildAt(11);
			m_attr2_info = (UI_ComAttris2)GetChildAt(12);
			m_attr1_info = (UI_ComAttris1)GetChildAt(13);
			m_cnt_roleInfo = (UI_ComRoleInfo1)GetChildAt(14);
			m_cnt_nature_info = (UI_RoleComNatureInfo)GetChildAt(15);
			// Stat buttons sit in left and right pairs from 16 to 23, in the order vit, tgh, str
			// and dex.
			m_btn_vit_l = (GButton)GetChildAt(16);
			m_btn_vit_r = (GButton)GetChildAt(17);
			m_btn_tgh_l = (GButton)GetChildAt(18);
			m_btn_tgh_r = (GButton)GetChildAt(19);
			m_btn_str_l = (GButton)GetChildAt(20);
			m_btn_str_r = (GButton)GetChildAt(21);
			m_btn_dex_l = (GButton)GetChildAt(22);
			m_btn_dex_r = (GButton)GetChildAt(23);
			m_btn_cancel_add = (GButton)GetChildAt(24);
			m_btn_auto_add = (GButton)GetChildAt(25);
			m_btn_ok = (GButton)GetChildAt(26);
			// Groups are entries of the child list too, so they are fetched by index and cast to
			// GGroup like any other widget.
			m_cnt_auto_btns = (GGroup)GetChildAt(27);
			m_btn_attr_statery = (GButton)GetChildAt(28);
			m_btn_point_add = (GButton)GetChildAt(29);
			m_cnt_btns = (GGroup)GetChildAt(30);
			m_cnt_attri_select = (UI_ComAddAttris)GetChildAt(31);
		}
	}
}
