/*
 * Window for creating a family. ConstructFromXML binds five buttons, two text inputs, a cost text,
 * an icon loader and a nested component by index, after the base class builds its children.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CreateAFamilyView : GComponent
	{
		public GButton m_closeButton;
		public GButton m_descriptionButton;
		public GButton m_createRightButton;
		public GButton m_createLeftButton;
		public GButton m_studyButton;
		public GTextInput m_createFamilyText;
		public GTextField m_reouseConsume;
		public GLoader m_reouseIcon;
		public GTextInput m_createFamilyName;
		public GComponent m_petModel;
		public const string URL = "ui://afk6ipzjohiq2v";

		public static UI_CreateAFamilyView CreateInstance()
		{
			return (UI_CreateAFamilyView)UIPackage.CreateObject("UI_Family", "CreateAFamilyView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Binding starts at child 5. Children 0 to 4, and several between the bound ones, are
			// left unbound, and each bound index must keep the type cast here.
			m_closeButton = (GButton)GetChildAt(5);
			m_descriptionButton = (GButton)GetChildAt(6);
			m_createRightButton = (GButton)GetChildAt(11);
			m_createLeftButton = (GButton)GetChildAt(12);
			m_studyButton = (GButton)GetChildAt(13);
			// Two separate GTextInput children are bound, at indices 14 and 21.
			m_createFamilyText = (GTextInput)GetChildAt(14);
			m_reouseConsume = (GTextField)GetChildAt(17);
			m_reouseIcon = (GLoader)GetChildAt(18);
			m_createFamilyName = (GTextInput)GetChildAt(21);
			m_petModel = (GComponent)GetChildAt(22);
		}
	}
}
