/*
 * Holds the data for an NPC question dialogue. A group looks up an NPC's config by id and copies
 * its model, facing and name ids from it. It pairs these with an ordered list of questions and
 * optional success and failure callbacks. Each question looks up its own config row by id, exposes
 * the question text id and answer text ids from that row, and records through SetAnswer whether
 * and how it was answered.
 */
using ILGame;
using System;
using System.Collections.Generic;
using BrinoVex;


public class ClientQuestionGroup
{
    public ConfigNpcVO configNpc;
    public int npcAnimId;
    public int npcDir;
    public int npcName;
    public List<ClientQuestionData> totalQuestion;

    public int currentIndex;
    public Action succCallback;
    public Action failCallback;

    public ClientQuestionGroup(int npcId, List<ClientQuestionData> questions = null, Action succCallback = null, Action failCallback = null)
    {
        SetData(npcId, questions);
        SetCallback(succCallback, failCallback);
    }

    public void SetData(int npcId, List<ClientQuestionData> questions)
    {
        configNpc = HotSingleton<ConfigNpcMgr>.Ins.getVO(npcId);
        npcAnimId = configNpc.graphicname;
        npcDir = configNpc.dir;
        npcName = configNpc.name;

        totalQuestion = questions;
        // -1 means no question is shown yet; QuestionDialogWindow clamps it to 0 on first display
        // and raises it by one after each answer result.
        currentIndex = -1;
    }

    public void SetCallback(Action succCallback, Action failCallback)
    {
        this.succCallback = succCallback;
        this.failCallback = failCallback;
    }
}

public class ClientQuestionData
{
    public int Id;          // 配置表索引
    ConfigDialogQuestionVO config;
    public ConfigDialogQuestionVO Config
    {   get
        {
            return config;
        }
        private set { config = value; }
    }

    public int Content
    {
        get
        {
            return config.question;
        }
    }

    public List<int> Anwsers
    {
        get
        {
            return config.answer;
        }
    }

    public ClientQuestionData(int id)
    {
        ResetData(id);
    }

    public void ResetData(int id)
    {
        this.Id = id;
        this.Config = HotSingleton<ConfigDialogQuestionMgr>.Ins.getVO(this.Id);
        this.isAnwer = false;
    }

    bool isAnwer;
    public bool IsAnwer
    {
        get
        {
            return isAnwer;
        }
        private set
        {
            isAnwer = value;
        }
    }

    bool answerResult;
    public bool AnswerResult
    {
        get
        {
            return answerResult;
        }
        private set
        {
            answerResult = value;
        }
    }

    /// <summary>
    /// The setters are private, so this is the only way outside code can change IsAnwer and
    /// AnswerResult; ResetData clears IsAnwer but leaves AnswerResult as it was.
    /// </summary>
    public void SetAnswer( bool res)
    {
        isAnwer = true;
        answerResult = res;
    }
}
