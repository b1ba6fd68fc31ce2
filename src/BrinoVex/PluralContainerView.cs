namespace BrinoVex
{
    /// <summary>
    /// A container of several views at once.
    /// </summary>
    public class PluralContainerView : AView
    {
    }
}
