/*
 * Component that nests two custom bindings, UI_CntAttriExtraItem and UI_guardAttriUpItem. It binds
 * them along with two rich-text fields, a movie clip and one transition.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CntPetRaiseAtrri : GComponent
	{
		public UI_CntAttriExtraItem m_item;
		public GRichTextField m_txt_title;
		public GRichTextField m_txt_value;
		public GMovieClip m_mc_attri;
		public UI_guardAttriUpItem m_attriAddItem;
		public Transition m_anim1;
		public const string URL = "ui://afk6ipzjs3wkg8";

		public static UI_CntPetRaiseAtrri CreateInstance()
		{
			return (UI_CntPetRaiseAtrri)UIPackage.CreateObject("UI_Family", "CntPetRaiseAtrri");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Casts to custom types succeed only when the package creates those classes for the
			// nested children. Otherwise InvalidCastException is thrown here.
			m_item = (UI_CntAttriExtraItem)GetChildAt(0);
			m_txt_title = (GRichTextField)GetChildAt(1);
			m_txt_value = (GRichTextField)GetChildAt(2);
			m_mc_attri = (GMovieClip)GetChildAt(3);
			m_attriAddItem = (UI_guardAttriUpItem)GetChildAt(4);
			m_anim1 = GetTransitionAt(0);
		}
	}
}
