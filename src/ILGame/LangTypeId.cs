/*
 * Gives names to int ids as compile-time constants. Const values are copied into the code that
 * uses them, so changing one needs its callers rebuilt too.
 */
namespace ILGame
{
    /// <summary>
    /// Language table ids; each value is the number in its name.
    /// </summary>
    public static class LangTypeId
    {
        public const int ID70317 = 70317;
        public const int ID520048 = 520048;
        public const int ID747033 = 747033;
        public const int ID747082 = 747082;
        public const int ID747109 = 747109;
        public const int ID747110 = 747110;
        public const int ID747200 = 747200;
        public const int ID747202 = 747202;
        public const int ID747204 = 747204;
        public const int ID747205 = 747205;
        public const int ID820194 = 820194;
        public const int ID820196 = 820196;
        public const int ID820198 = 820198;
        public const int ID820200 = 820200;
    }
}
