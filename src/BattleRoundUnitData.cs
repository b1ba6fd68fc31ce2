using System.Collections.Generic;
using Google.Protobuf.Collections;
using ILGame;

/// <summary>
/// The hot-side state of one battle unit (role, pet or monster) at a battle index: bars, kind and
/// element attributes that the battle HUD shows.
/// </summary>
public class BattleRoundUnitData
{
    public int index;
    public string name = "";
    public int kind;
    public int level;
    public int roleId;
    public int ani;
    public string roleIcon = "";
    public int hp;
    public int maxHp;
    public int mp;
    public int maxMp;
    public int petHp;
    public int PetMaxHp;
    public bool isShowHpMp;
    public bool isStrikeDed;
    public PropertyType propertyType1 = PropertyType.None;
    public PropertyType propertyType2 = PropertyType.None;
    public Dictionary<PropertyType, int> attribute1 = new Dictionary<PropertyType, int>();
    public List<PetAttriRuneData> Runes = new List<PetAttriRuneData>();

    public void setRunesData(RepeatedField<ProtoVO.PBPetRuneInfo> runeList)
    {
        Runes.Clear();
        if (runeList == null)
        {
            return;
        }
        for (int i = 0; i < runeList.Count; i++)
        {
            PetAttriRuneData data = new PetAttriRuneData();
            data.SetData(runeList[i]);
            Runes.Add(data);
        }
    }
}
