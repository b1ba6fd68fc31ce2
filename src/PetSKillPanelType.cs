/// <summary>
/// The pet's plain orders in the skill panel; the auto orders store them as skillId 1 and 2.
/// </summary>
public enum PetSKillPanelType
{
    Atk = 1,
    Defense = 2,
}
