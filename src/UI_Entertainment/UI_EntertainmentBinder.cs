/*
 * Registers the UI_Entertainment binding classes with FairyGUI's object factory, so components
 * created from these package URLs are built as the matching typed classes.
 */
using FairyGUI;

namespace UI_Entertainment
{
    /// <summary>
    /// Maps the UI_Entertainment package item URLs to their binding classes.
    /// </summary>
    public class UI_EntertainmentBinder
    {
        /// <summary>
        /// Call before creating any of these components; ones created earlier are built as plain
        /// FairyGUI objects without the typed fields.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_EntertainmentWindow.URL, typeof(UI_EntertainmentWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComHeadExt.URL, typeof(UI_ComHeadExt));
            UIObjectFactory.SetPackageItemExtension(UI_ComPkMatch.URL, typeof(UI_ComPkMatch));
            UIObjectFactory.SetPackageItemExtension(UI_MatchWindow.URL, typeof(UI_MatchWindow));
        }
    }
}
