using FairyGUI;

namespace UI_ExclusiveVip
{
    /// <summary>
    /// Maps the UI_ExclusiveVip package item URLs to their binding classes.
    /// </summary>
    public class UI_ExclusiveVipBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_ExclusiveVipWindow.URL, typeof(UI_ExclusiveVipWindow));
        }
    }
}
