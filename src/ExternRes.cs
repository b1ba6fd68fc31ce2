/// <summary>
/// Names of the resource folders outside the bundles. Language resources (text, recorded voice)
/// live under the language folder.
/// </summary>
public static class ExternRes
{
    public const string RES_LANGUAGE_STR = "language";
}
