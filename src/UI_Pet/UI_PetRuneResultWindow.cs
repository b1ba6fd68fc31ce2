/*
 * Rune result window. It binds one controller, a background graph, two nested attribute labels for
 * the next and current values, an item button and two movie clips. ConstructFromXML reads each
 * part by fixed index after base.ConstructFromXML has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetRuneResultWindow : GComponent
	{
		public Controller m_ctrl_bj;
		public GGraph m_back;
		public UI_PetRunesAttrisLabel3 m_attri_next;
		public UI_PetRunesAttrisLabel3 m_attri_current;
		public GButton m_item;
		/// <summary>
		/// Both movie clips come from children 10 and 11, and the controller at index 0 sits
		/// alongside them.
		/// </summary>
		public GMovieClip m_mc_bj;
		public GMovieClip m_mc_bj1;
		public const string URL = "ui://cgim7o6chttpbhj";

		public static UI_PetRuneResultWindow CreateInstance()
		{
			return (UI_PetRuneResultWindow)UIPackage.CreateObject("UI_Pet", "PetRuneResultWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_bj = GetControllerAt(0);
			// Children 1 to 3, 6, 7 and 9 are not bound, so only the listed indices have fields.
			m_back = (GGraph)GetChildAt(0);
			m_attri_next = (UI_PetRunesAttrisLabel3)GetChildAt(4);
			m_attri_current = (UI_PetRunesAttrisLabel3)GetChildAt(5);
			m_item = (GButton)GetChildAt(8);
			m_mc_bj = (GMovieClip)GetChildAt(10);
			m_mc_bj1 = (GMovieClip)GetChildAt(11);
		}
	}
}
