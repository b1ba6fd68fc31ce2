namespace ILGame
{
    /// <summary>
    /// "status" of the SDK web api replies; 1 is success, as AccountModel reads it.
    /// </summary>
    public enum SqlResultStatus
    {
        SQL_RESULT_STATUS_SUCCEED = 1,
    }
}
