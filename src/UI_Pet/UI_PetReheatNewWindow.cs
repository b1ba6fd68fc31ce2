/*
 * Window that only wraps UI_PetReheatNewView. ConstructFromXML exposes that view from child 1 once
 * it exists.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetReheatNewWindow : GComponent
	{
		public UI_PetReheatNewView m_petReheatNewView;
		public const string URL = "ui://cgim7o6ccc39bev";

		public static UI_PetReheatNewWindow CreateInstance()
		{
			return (UI_PetReheatNewWindow)UIPackage.CreateObject("UI_Pet", "PetReheatNewWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The nested view binds its own fields while FairyGUI creates it, so they are set by
			// this point.
			m_petReheatNewView = (UI_PetReheatNewView)GetChildAt(1);
		}
	}
}
