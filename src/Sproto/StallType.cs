namespace Sproto
{
    /// <summary>
    /// What a stall good is, as PBStallGood.Type carries it: 0 an item, 1 an equipment, 2 a pet.
    /// </summary>
    public enum StallType
    {
        Item = 0,
        Equip = 1,
        Pet = 2,
    }
}
