/*
 * Thin wrapper whose one bound child, at index 0, is a GList of items.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_CntWorldBossMapItem : GComponent
	{
		public GList m_list_items;
		public const string URL = "ui://3wn4rxy8njip35";

		public static UI_CntWorldBossMapItem CreateInstance()
		{
			return (UI_CntWorldBossMapItem)UIPackage.CreateObject("UI_WorldBoss","CntWorldBossMapItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// UI_WorldBossWindow holds this type at its child 3, and callers reach this list
			// through it.
			m_list_items = (GList)GetChildAt(0);
		}
	}
}
