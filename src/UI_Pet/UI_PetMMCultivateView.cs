/*
 * Binds the parts of a cultivation panel: two lists, a rich text time field and a button. Apart
 * from the missing background, it has the same parts as UI_PetMMCultivateNewView, but at different
 * child indices.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetMMCultivateView : GComponent
	{
		public GList m_cultivateList;
		public GList m_selectConList;
		public GRichTextField m_cultivateTime;
		public GButton m_cultivateButton;
		public const string URL = "ui://cgim7o6czakkir";

		public static UI_PetMMCultivateView CreateInstance()
		{
			return (UI_PetMMCultivateView)UIPackage.CreateObject("UI_Pet", "PetMMCultivateView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// These indices (0, 2, 3, 4) differ from those in UI_PetMMCultivateNewView, so the two
			// classes cannot share binding code.
			m_cultivateList = (GList)GetChildAt(0);
			m_selectConList = (GList)GetChildAt(2);
			m_cultivateTime = (GRichTextField)GetChildAt(3);
			m_cultivateButton = (GButton)GetChildAt(4);
		}
	}
}
