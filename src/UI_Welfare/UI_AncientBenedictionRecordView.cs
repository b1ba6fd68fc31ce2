/*
 * Typed wrapper over a package component. CreateInstance builds it by package and item name, and
 * ConstructFromXML binds its touch loader and item list by child position.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Welfare
{
	public class UI_AncientBenedictionRecordView : GComponent
	{
		public GLoader m_touch;
		public GList m_itemList;
		public const string URL = "ui://3in80djyikk7p3u";

		public static UI_AncientBenedictionRecordView CreateInstance()
		{
			return (UI_AncientBenedictionRecordView)UIPackage.CreateObject("UI_Welfare","AncientBenedictionRecordView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_touch = (GLoader)GetChildAt(0);
			// The list is taken from index 5, so children 1 to 4 get no field; reordering children
			// in the package shifts these positions and makes the casts throw.
			m_itemList = (GList)GetChildAt(5);
		}
	}
}
