/*
 * Holds the cultivation panel that UI_PetNewWindow nests. ConstructFromXML binds a background, two
 * lists, a button and a rich text time field by child index after the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetMMCultivateNewView : GComponent
	{
		public GButton m_bg;
		public GList m_cultivateList;
		public GButton m_cultivateButton;
		public GList m_selectConList;
		public GRichTextField m_cultivateTime;
		public const string URL = "ui://cgim7o6ckj0obfc";

		public static UI_PetMMCultivateNewView CreateInstance()
		{
			return (UI_PetMMCultivateNewView)UIPackage.CreateObject("UI_Pet", "PetMMCultivateNewView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GButton)GetChildAt(0);
			// Child 1 is skipped. The order 2, 3, 4, 5 must follow the layout, or a cast throws
			// InvalidCastException.
			m_cultivateList = (GList)GetChildAt(2);
			m_cultivateButton = (GButton)GetChildAt(3);
			m_selectConList = (GList)GetChildAt(4);
			m_cultivateTime = (GRichTextField)GetChildAt(5);
		}
	}
}
