/*
 * Binds the familyrRemainingPlayerItem button from the UI_Family package, caching three text
 * fields, an avatar component and a nested challenge button by child index after the base GButton
 * is built from XML.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_familyrRemainingPlayerItem : GButton
	{
		public GTextField m_name;
		public GComponent m_PetAvatar;
		public GTextField m_familyName;
		public GButton m_challengeButton;
		public GTextField m_leaderName;
		public const string URL = "ui://afk6ipzjohiq25";

		public static UI_familyrRemainingPlayerItem CreateInstance()
		{
			return (UI_familyrRemainingPlayerItem)UIPackage.CreateObject("UI_Family", "familyrRemainingPlayerItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 and 2 are not bound, so a change in child order in the XML can bind the
			// wrong child or make a cast throw.
			m_name = (GTextField)GetChildAt(1);
			m_PetAvatar = (GComponent)GetChildAt(3);
			m_familyName = (GTextField)GetChildAt(4);
			m_challengeButton = (GButton)GetChildAt(5);
			m_leaderName = (GTextField)GetChildAt(6);
		}
	}
}
