/// <summary>
/// Child names shared by the UI_Public components.
/// </summary>
public static class PublicName
{
    public const string closeButton = "closeButton";
}
