/*
 * Wraps a UI_Pet button and binds its image child at index 2 to m_redPoint after the base build; a
 * child of another type at that index makes the cast throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_BackToThePictureBook_Button : GButton
	{
		public GImage m_redPoint;

		public const string URL = "ui://cgim7o6cpa1v7a";

		public static UI_BackToThePictureBook_Button CreateInstance()
		{
			return (UI_BackToThePictureBook_Button)UIPackage.CreateObject("UI_Pet", "BackToThePictureBook_Button");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_redPoint = (GImage)GetChildAt(2);
		}
	}
}
