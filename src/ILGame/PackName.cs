namespace ILGame
{
    /// <summary>
    /// FairyGUI package names for loader urls.
    /// </summary>
    public static class PackName
    {
        public const string Public = "UI_Public";
        public const string LanguageResources = "UI_LanguageResources";
    }
}
