/*
 * Variant of UI_CntPetRaiseAtrri without a movie clip. The first child is bound as a plain
 * GButton, and the UI_guardAttriUpItem child sits at index 3 instead of 4.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CntPetRaiseAtrri1 : GComponent
	{
		public GButton m_item;
		public GRichTextField m_txt_title;
		public GRichTextField m_txt_value;
		public UI_guardAttriUpItem m_attriAddItem;
		public Transition m_anim1;
		public const string URL = "ui://afk6ipzjs3wkga";

		public static UI_CntPetRaiseAtrri1 CreateInstance()
		{
			return (UI_CntPetRaiseAtrri1)UIPackage.CreateObject("UI_Family", "CntPetRaiseAtrri1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = (GButton)GetChildAt(0);
			m_txt_title = (GRichTextField)GetChildAt(1);
			m_txt_value = (GRichTextField)GetChildAt(2);
			// This cast needs the package to build UI_guardAttriUpItem for this child, or it
			// throws.
			m_attriAddItem = (UI_guardAttriUpItem)GetChildAt(3);
			m_anim1 = GetTransitionAt(0);
		}
	}
}
