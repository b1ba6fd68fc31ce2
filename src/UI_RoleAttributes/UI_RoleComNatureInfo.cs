/*
 * Binds the four element bars of the RoleComNatureInfo item, earth, water, fire and wind, at
 * children 8 to 11; children 0 to 7 stay unbound. UI_RoleAttributesWindow holds one of these as
 * its child 15.
 */
using UnityEngine;
using FairyGUI;

namespace UI_RoleAttributes
{
	public class UI_RoleComNatureInfo : GComponent
	{
		public GComponent m_bar_earth;
		public GComponent m_bar_water;
		public GComponent m_bar_fire;
		public GComponent m_bar_wind;

		public const string URL = "ui://qqe8rdvl9cdob9f";

		public static UI_RoleComNatureInfo CreateInstance()
		{
			return (UI_RoleComNatureInfo)UIPackage.CreateObject("UI_RoleAttributes", "RoleComNatureInfo");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bar_earth = (GComponent)GetChildAt(8);
			m_bar_water = (GComponent)GetChildAt(9);
			m_bar_fire = (GComponent)GetChildAt(10);
			m_bar_wind = (GComponent)GetChildAt(11);
		}
	}
}
