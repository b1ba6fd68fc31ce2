/*
 * Wraps the activeSlider component as a GProgressBar subclass and caches its first child as an
 * image once the base class has constructed the component.
 */
namespace UI_DailyActivities
{
	public class UI_activeSlider : FairyGUI.GProgressBar
	{
		public FairyGUI.GImage m_icon;
		public const string URL = "ui://s51ai7dojbu74";

		public static UI_activeSlider CreateInstance()
		{
			return (UI_activeSlider)FairyGUI.UIPackage.CreateObject("UI_DailyActivities", "activeSlider");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_icon = (FairyGUI.GImage)this.GetChildAt(0);
		}
	}
}
