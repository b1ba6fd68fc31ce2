/*
 * Keeps the client's list of soul pets, rebuilt in full from each server pet-list message.
 * UpdatePetList combines each server entry with its battle-soul config row to build a PBPet and
 * wraps it in a PetData. The getters then scan that list by the Status code it wrote, 1 for in
 * battle and 2 for riding, or by Id. Init creates the list and Destroy empties it, so the getters
 * return an empty list or null until UpdatePetList has run.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoVO;
using BrinoVex;

public class SoulPetModel : HotSingleton<SoulPetModel>
{
    List<ILGame.PetData> _petList;

    protected override void Init()
    {
        _petList = new List<ILGame.PetData>();
    }

    public override void Destroy()
    {
        _petList.Clear();
    }

   
    /// <summary>
    /// 更新宠物列表
    /// </summary>
    /// <param name="cmd"></param>
    public void UpdatePetList(AckSoulPetList cmd)
    {
        // Clearing first makes each update a full replacement, so a pet absent from the new
        // message disappears from the model.
        _petList.Clear();
        List<SoulPetInfo> infolist = new List<SoulPetInfo>(cmd.PetList.ToArray());
        for (int i = 0; i < infolist.Count; i++)
        {
            ILGame.PetData petdata = new ILGame.PetData();
            PBPet data = new PBPet();
            // The config row looked up by the server ConfigId supplies the name, skill count,
            // default skills and attribute tables used below.
            ILGame.ConfigBattleSoulEBVO battlesoulVo = HotSingleton<ILGame.ConfigBattleSoulEBMgr>.Ins.getVO(infolist[i].ConfigId);
            data.ConfigId = infolist[i].ConfigId;
            // Id is set to the ConfigId as well, so GetBagItemById looks pets up by config ID, and
            // if two pets share a config it returns the first.
            data.Id = infolist[i].ConfigId;
            
            //暂时固定140阶
            data.Level = 140;
            data.Name = FGUIUtils.FormatStringByLangID(battlesoulVo.name);
            data.Transmigration = 1;
            data.Exp = 0;
            // Riding takes priority: RideState 1 gives Status 2 whatever BattleState is; with
            // RideState 0 and BattleState 1, Status is 1.
            data.Status = infolist[i].RideState == 1 ? 2 : infolist[i].BattleState;
            data.Position = 1;
            data.Loyal = 100;
            data.Binding = 0;
            data.Blood = 2;
            data.SkillSize = battlesoulVo.skillNum;
            for (int k = 0; k < battlesoulVo.acquiescentSkill.Count; k++)
            {
                data.Skills.Add(battlesoulVo.acquiescentSkill[k]);
            }
            //处理初始属性
            for (int k = 0; k < battlesoulVo.attribute.Count; k++)
            {
                KeyValueMap Attributes = new KeyValueMap();
                // Each config attribute row is read as a pair, with index 0 as the key and index 1
                // as the value.
                Attributes.AttrKey = battlesoulVo.attribute[k][0];
                Attributes.AttrValue = battlesoulVo.attribute[k][1];
                data.Attributes.Add(Attributes);
            }
            //处理战斗属性
            for (int k = 0; k < battlesoulVo.FightData.Count; k++)
            {
                KeyValueMap Attributes = new KeyValueMap();
                // Fight data goes into the same Attributes list after the base attributes, so both
                // share one key/value list.
                Attributes.AttrKey = battlesoulVo.FightData[k][0];
                Attributes.AttrValue = battlesoulVo.FightData[k][1];
                data.Attributes.Add(Attributes);
            }
            //处理当前血量
            KeyValueMap info = new KeyValueMap();
            info.AttrKey = 10;
            // This entry is appended after all the config-derived ones, using the HP reported by
            // the server.
            info.AttrValue = infolist[i].Hp;
            data.Attributes.Add(info);
            petdata.setPetData(data);
            _petList.Add(petdata);
        }

    }


    public List<ILGame.PetData> GetPetList()
    {
        // Returns the live list, so changes made by a caller alter the model, and the next
        // UpdatePetList clears it.
        return _petList;
    }

    /// <summary>
    /// 获取可出战的宠物列表，过滤掉骑乘的
    /// </summary>
    /// <returns></returns>
    public List<ILGame.PetData> GetPetListNoRider()
    {
        // A new list is built on each call; only Status 2 is excluded, so idle pets and the pet in
        // battle are both kept.
        List<ILGame.PetData> list = new List<ILGame.PetData>();
        for (int i = 0; i < _petList.Count; i++)
        {
            if (_petList[i].Status != 2)
            {
                list.Add(_petList[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// 获取当前出战的战灵信息,没有出战返回null
    /// </summary>
    /// <returns></returns>
    public ILGame.PetData GetBattlePetdata()
    {
        for (int i = 0; i < _petList.Count; i++)
        {
            // Returns the first pet with Status 1; any later pet with that status is never
            // returned.
            if (_petList[i].Status == 1)
            {
                return _petList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 获取当前骑乘战灵的信息,没有骑乘返回null
    /// </summary>
    /// <returns></returns>
    public ILGame.PetData GetRidePetdata()
    {
        for (int i = 0; i < _petList.Count; i++)
        {
            if (_petList[i].Status == 2)
            {
                return _petList[i];
            }
        }
        return null;
    }

    public ILGame.PetData GetBagItemById(int id)
    {
        for (int i = 0; i < _petList.Count; i++)
        {
            if (_petList[i].Id == id)
            {
                return _petList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 保存当前血量
    /// </summary>
    public int battlePetHP;
    public void SetbattlePetHp(int hp)
    {
        var curpetdata = GetBattlePetdata();
        // The HP is stored only while some pet has Status 1; otherwise battlePetHP keeps its
        // previous value. It goes into this field and not into the pet's Attributes.
        if (curpetdata != null)
        {
            battlePetHP = hp;
        }
    }
}
