/*
 * Component exposing a single text field at child 1, bound after the base constructor builds its
 * children. Child 0 stays unbound.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CntSpeek : GComponent
	{
		public GTextField m_txt_speek;
		public const string URL = "ui://afk6ipzjccfjah";

		public static UI_CntSpeek CreateInstance()
		{
			return (UI_CntSpeek)UIPackage.CreateObject("UI_Family", "CntSpeek");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_txt_speek = (GTextField)GetChildAt(1);
		}
	}
}
