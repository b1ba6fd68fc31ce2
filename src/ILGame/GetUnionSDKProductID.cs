namespace ILGame
{
    /// <summary>
    /// Union SDK product ids used as the chat company_id. Numbered in the order the code first names
    /// the values; no table or message gives the numbers.
    /// </summary>
    public enum GetUnionSDKProductID
    {
        MYUnion = 0,
    }
}
