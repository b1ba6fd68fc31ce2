using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Binds only controller 0 of CommonQualityIcon to m_quality, after base setup. None of its
	/// children are bound.
	/// </summary>
	public class UI_CommonQualityIcon : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_quality;
		public const string URL = "ui://h3h6a5f0oglfrbpy";

		public static UI_CommonQualityIcon CreateInstance()
		{
			return (UI_CommonQualityIcon)FairyGUI.UIPackage.CreateObject("UI_Public", "CommonQualityIcon");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_quality = GetControllerAt(0);
		}
	}
}
