/*
 * Reward cell button that exposes two controllers, an inner item button and a transition for
 * callers to drive.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Welfare
{
	public class UI_GiftRewardItem : GButton
	{
		public Controller m_select;
		public Controller m_ctrl_red;
		public GButton m_item;
		public Transition m_t0;
		public const string URL = "ui://3in80djygj71p2o";

		public static UI_GiftRewardItem CreateInstance()
		{
			return (UI_GiftRewardItem)UIPackage.CreateObject("UI_Welfare","GiftRewardItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_select = GetControllerAt(0);
			m_ctrl_red = GetControllerAt(1);
			m_item = (GButton)GetChildAt(0);
			// Transitions have their own index list, and m_t0 is the first transition defined on
			// this component.
			m_t0 = GetTransitionAt(0);
		}
	}
}
