/*
 * Registers each package resource URL with its wrapper type, so objects the package creates for
 * those URLs are instances of these classes and the CreateInstance casts succeed.
 */
using FairyGUI;

namespace UI_OutOfPrintFirstRecharge
{
	/// <summary>
	/// Binder，一键绑定。该脚本由工具自动生成，请勿直接修改。
	/// </summary>
	public class UI_OutOfPrintFirstRechargeBinder
	{
		public static void BindAll()
		{
			// BindAll must run before any of these objects are created. The first two entries use
			// literal URLs rather than URL constants.
			UIObjectFactory.SetPackageItemExtension("ui://zepsm37gsbc00", typeof(UI_OutOfPrintFirstRechargeWindow));
			UIObjectFactory.SetPackageItemExtension("ui://zepsm37gsbc0o", typeof(UI_pageBtn));
			UIObjectFactory.SetPackageItemExtension(UI_DayBtn.URL, typeof(UI_DayBtn));
			UIObjectFactory.SetPackageItemExtension(UI_BuyButton.URL, typeof(UI_BuyButton));
			UIObjectFactory.SetPackageItemExtension(UI_FirstRechargeFrame.URL, typeof(UI_FirstRechargeFrame));
		}
	}
}
