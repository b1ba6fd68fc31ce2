/*
 * Wraps a donation dialog and binds a rich tip text, close, confirm and buy buttons, and a count
 * input, each looked up by a fixed child index.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefDonationWindow : GComponent
	{
		public GRichTextField m_tipsContent;
		public GButton m_closeBtn;
		public GButton m_confirmBtn;
		public GButton m_buyBtn;
		public GTextInput m_inputCount;
		public const string URL = "ui://fw4t9i4jsbzd17";

		public static UI_ChiefDonationWindow CreateInstance()
		{
			return (UI_ChiefDonationWindow)UIPackage.CreateObject("UI_ChiefFight", "ChiefDonationWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_tipsContent = (GRichTextField)GetChildAt(2);
			m_closeBtn = (GButton)GetChildAt(3);
			m_confirmBtn = (GButton)GetChildAt(4);
			m_buyBtn = (GButton)GetChildAt(5);
			// Child slots 6 to 9 are not bound.
			m_inputCount = (GTextInput)GetChildAt(10);
		}
	}
}
