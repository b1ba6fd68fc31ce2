/*
 * Tag button that exposes a red-point image at child 3 and a time text at child 4. These casts run
 * after the base build and throw if the package reorders those children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_littleTagButton : GButton
	{
		public GImage m_redPoint;
		public GTextField m_time;
		public const string URL = "ui://7hgl27bel0gw6p";

		public static UI_littleTagButton CreateInstance()
		{
			return (UI_littleTagButton)UIPackage.CreateObject("UI_CollectionShop", "littleTagButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_redPoint = (GImage)GetChildAt(3);
			m_time = (GTextField)GetChildAt(4);
		}
	}
}
