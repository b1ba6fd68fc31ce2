/// <summary>
/// One auto-battle order of the role or the pet: the command (1 attack, 2 skill, 5 defend,
/// 8 escape, 9 pet skill), its skill and target, and whether the setting is on.
/// </summary>
public class BattleAutoOptData
{
    public bool state;
    public int command;
    public int skillId;
    public int index;
    public int targetId;
    public int entityId;
}
