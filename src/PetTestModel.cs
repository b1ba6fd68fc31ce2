/*
 * Keeps pet test state: a pet cache keyed by pet id, and a grid of positions 1..maxNum. maxNum is
 * the combined length of the two borrow-position config arrays. SetData rebuilds both from a
 * server reply, sorting the army entries first. The grid lookups return the first empty slot
 * within each configured range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrinoVex;
using ProtoVO;
using ILGame;

public class PetTestModel : HotSingleton<PetTestModel>
{
    public int maxNum;
    private Dictionary<int, PetData> mData;
    private Dictionary<int, PetData> showData;
    private List<PetData> commonPetDataList;
    public AckPetTestState state;
    public AckPetTestInfo cmdInfo;
    protected override void Init()
    {
        mData = new Dictionary<int, PetData>();
        showData = new Dictionary<int, PetData>();
        commonPetDataList = new List<PetData>();
        // Example: arrays of 3 and 2 entries give grid positions 1..5.
        maxNum = ConfigAllControlVO.PetTestBorrow.Length + ConfigAllControlVO.PetTestSelfBorrow.Length;
    }
    public override void Destroy()
    {
        mData.Clear();
        commonPetDataList.Clear();
        showData.Clear();
        maxNum = 0;
    }

    public int GetActivityState()
    {
        if (state == null)
        {
            return 0;
        }
        return state.State;
    }

    public List<PetData> GetPetList()
    {
        return mData.Values.ToList();
    }
    public PetData GetPetData(int petId)
    {
        if (!mData.ContainsKey(petId))
        {
            return null;
        }
        return mData[petId];
    }
    public void SetData(AckPetTestInfo info)
    {
        // All three collections are rebuilt from scratch on every reply.
        mData.Clear();
        showData.Clear();
        commonPetDataList.Clear();

        var list = info.Army.ToList();

        list.Sort(SortUtils.SortPetTest);

        // Every position starts as null, so empty grid slots read as null.
        for (int i = 1; i <= maxNum; i++)
        {
            showData.Add(i, null);
        }

        foreach (var item in list)
        {
            // A position outside 1..maxNum adds a new key instead of failing, because the indexer
            // setter adds.
            showData[item.Position] = UpdatePetData(item.PetInfo);
        }
    }
    public PetData GetPetDataByGrid(int gridIndex)
    {
        // Throws KeyNotFoundException for a position outside 1..maxNum, or before SetData has run.
        return showData[gridIndex];
    }
    public Dictionary<int, PetData> GetData()
    {
        return mData;
    }
    private PetData UpdatePetData(PBPet pet)
    {
        PetData petData = null;
        var isContainKey = mData.ContainsKey(pet.Id);
        if (isContainKey)
        {
            mData[pet.Id].setPetData(pet);
        }
        else
        {
            petData = new PetData();
            petData.setPetData(pet);
            mData[pet.Id] = petData;
        }
        return petData;
    }
    public int GetCommonGrid()
    {
        int[] grid = ConfigAllControlVO.PetTestBorrow;
        // Scans every number from the first to the last array entry, not only the listed values,
        // and returns 0 when all are filled. Example: PetTestBorrow [1,2,3] with slot 2 empty
        // returns 2.
        for (int i = grid[0]; i <= grid[grid.Length - 1]; i++)
        {
            if (GetPetDataByGrid(i) == null)
            {
                return i;
            }
        }
        return 0;
    }
    public int GetMyGrid()
    {
        int[] grid = ConfigAllControlVO.PetTestSelfBorrow;
        for (int i = grid[0]; i <= grid[grid.Length - 1]; i++)
        {
            if (GetPetDataByGrid(i) == null)
            {
                return i;
            }
        }
        return 0;
    }
    public void ContinueChallenge()
    {
        // State 1 sends the battle request. Any other state, including 0 before any state arrives,
        // shows a language-table tip.
        if (GetActivityState() == 1)
        {
            HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqPetTestBattle();
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(70338, true), TipsViewType.WordTips);
        }
    }
}
