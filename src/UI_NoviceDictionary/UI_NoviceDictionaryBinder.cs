/*
 * Registers the UI_NoviceDictionaryWindow wrapper for its URL. Run this before creating that
 * window by package name.
 */
using FairyGUI;

namespace UI_NoviceDictionary
{
    public class UI_NoviceDictionaryBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_NoviceDictionaryWindow.URL, typeof(UI_NoviceDictionaryWindow));
        }
    }
}
