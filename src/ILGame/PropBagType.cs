namespace ILGame
{
    /// <summary>
    /// BagItem.ItemType values (45 is the pet talent skill book with SkillBookItem).
    /// </summary>
    public enum PropBagType
    {
        PET_TALENT_SKILL_BOOK = 45,
        ITEM_PET_TALENT_SKILL_BOOK = 46,
    }
}
