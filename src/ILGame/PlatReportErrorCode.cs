namespace ILGame
{
    /// <summary>
    /// Language ids of the voice audit texts (numbers not known here; sequential).
    /// </summary>
    public enum PlatReportErrorCode
    {
        ERROR_AUDIT_PROCESSING = 1,
        ERROR_AUDIT_HIT = 2,
        ERROR_AUDIT_IN_BLACKLIST = 3,
        ERROR_AUDIT_NOT_CONFIGED = 4,
        ERROR_AUDIT_FAILED = 5,
    }
}
