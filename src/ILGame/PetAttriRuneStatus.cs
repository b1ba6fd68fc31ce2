namespace ILGame
{
    /// <summary>
    /// Pet attribute rune state, also the page of m_attriStatus.
    /// </summary>
    public enum PetAttriRuneStatus
    {
        Lock = 0,
        CanInlay = 1,
        CanUp = 2,
    }
}
