namespace ILGame
{
    /// <summary>
    /// Voice audit result.
    /// </summary>
    public enum AuditResultType
    {
        AUDIT_PASS = 0,
        AUDIT_REVIEW = 1,
        AUDIT_BLOCK = 2,
        AUDIT_DELETE = 3,
    }
}
