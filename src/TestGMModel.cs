/*
 * Builds GM command tables from the ConfigGMMgr rows. InitData copies each row into an ID-keyed
 * dictionary, then groups the rows by Type and records each type name once, in first-seen order.
 * The CurrSelected lists are settable holders for entries and parameters chosen by a caller, and
 * nothing in this class fills them. Init and Destroy are empty, so the tables hold data only after
 * InitData runs.
 */
using ILGame;
using System;
using System.Collections.Generic;
using System.Linq;
using BrinoVex;

public class TestGMModel : HotSingleton<TestGMModel>
{

    // 数据集合
    private Dictionary<int, ConfigGMVO> mGmData = new Dictionary<int, ConfigGMVO>();
    public Dictionary<int, ConfigGMVO> GmData
    {
        get { return mGmData; }
    }

    private Dictionary<string, List<ConfigGMVO>> mGmDataByType = new Dictionary<string, List<ConfigGMVO>>();
    public Dictionary<string, List<ConfigGMVO>> GmDataByType
    {
        get { return mGmDataByType; }
    }

    private List<string> mGmDataByTypeNum = new List<string>();

    public List<string> GmDataByTypeNum
    {
        get { return mGmDataByTypeNum; }
    }

    // 当前选中的数据
    private List<ConfigGMVO> mCurrSelectedGmList = new List<ConfigGMVO>();
    public List<ConfigGMVO> CurrSelectedGmList
    {
        get { return mCurrSelectedGmList; }
        set { mCurrSelectedGmList = value; }
    }



    private List<string> mCurrSelectedParamList = new List<string>();
    public List<string> CurrSelectedParamList
    {
        get { return mCurrSelectedParamList; }
        set { mCurrSelectedParamList = value; }
    }

    private List<string> mCurrSelectedParamExplainList = new List<string>();
    public List<string> CurrSelectedParamExplainList
    {
        get { return mCurrSelectedParamExplainList; }
        set { mCurrSelectedParamExplainList = value; }
    }

    public override void Destroy()
    {

    }

    protected override void Init()
    {

    }

    public void InitData()
    {
        // Only the grouping is cleared; mGmData and mGmDataByTypeNum keep their entries across
        // calls, and the ContainsKey and Contains checks keep them free of duplicates.
        mGmDataByType.Clear();
        for (int i = 0; i < ConfigGMMgr.Ins.getCount(); i++)
        {
            // Rows are fetched by index i + 1, covering 1 to getCount(); an ID already present is
            // skipped, so calling InitData again does not throw.
            ConfigGMVO vo = ConfigGMMgr.Ins.getVO(i + 1);
            if (!mGmData.ContainsKey(vo.ID))
            {
                mGmData.Add(vo.ID, vo);
            }
        }

        for (int i = 0; i < mGmData.Count; i++)
        {
            // The grouping reads mGmData by key i + 1 and so expects IDs numbered consecutively
            // from 1; with a Count of 3 it reads keys 1, 2 and 3.
            if (!mGmDataByType.ContainsKey(mGmData[i + 1].Type))
            {
                List<ConfigGMVO> list = new List<ConfigGMVO>();
                list.Add(mGmData[i + 1]);

                mGmDataByType.Add(mGmData[i + 1].Type, list);
                // This check is needed because the type-name list survives between calls while the
                // dictionary was cleared.
                if (!mGmDataByTypeNum.Contains(mGmData[i + 1].Type))
                {
                    mGmDataByTypeNum.Add(mGmData[i + 1].Type);
                }
            }
            else
            {
                // Later rows of a type already seen are appended to its list in ID order.
                mGmDataByType[mGmData[i + 1].Type].Add(mGmData[i + 1]);

            }
        }
    }
}
