/*
 * Shows a ClientQuestionGroup as an NPC dialog, passed as the first Show argument: it draws the
 * NPC model and name, then lists the current question's answers plus one extra close row. Clicking
 * an answer sends the question id and answer index to the task proxy. The window advances only
 * when the NPC_QUESTION_ANSWER_RESULT event arrives, which raises currentIndex and redraws. After
 * the last question it hides, invokes the success or failure callback, and closes; the event
 * listener follows the window's add and remove listener lifecycle.
 */
using FairyGUI;
using ILGame;
using System;
using System.Collections.Generic;
using UI_Common;
using UI_Public;
using BrinoVex;

public class QuestionDialogWindow : UIBaseViewMode
{
    UI_QuestionDialogWindow window;

    GRichTextField m_text_question;
    GTextField m_txt_npc_name;
    GList m_answers;

    UIModel m_npc_model;

    ClientQuestionGroup currentQuestion;

    #region FairyGUI
    public override string name
    {
        get { return "QuestionDialogWindow"; }
    }

    public override string Package
    {
        get { return "UI_Common"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    public override void Init()
    {
        window = this.getUiWindow<UI_QuestionDialogWindow>();

        m_text_question = window.m_txtQuestion;
        m_txt_npc_name = window.m_npc_name;
        m_answers = window.m_answer;

        m_answers.itemRenderer += answerRender;
    }

    public override void AddListener()
    {
        base.AddListener();

        EventDispatcher.AddEventListener(EventID.NPC_QUESTION_ANSWER_RESULT, answerResult);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.NPC_QUESTION_ANSWER_RESULT, answerResult);
        base.RemoveListener();
    }


    public override void Show(params object[] data)
    {
        base.Show(data);
        // Without a group argument only the base show runs, and currentQuestion and the panel are
        // left as they were.
        if (data == null || data.Length == 0)
            return;

        currentQuestion = data[0] as ClientQuestionGroup;

        window.visible = true;
        refreshPanel();
    }

    void refreshPanel()
    {
        refreshNpc();
        refreshQuestion();
    }

    void refreshNpc()
    {
        createAnim();

        window.m_npc_name.text = FGUIUtils.GetStringByLangID(currentQuestion.npcName, true);
    }

    void createAnim()
    {
        UIModelParam param = new UIModelParam();

        param.model.x = 0;
        param.model.y = 0;
        param.model.z = 0;
        param.model.dir = currentQuestion.npcDir;
        param.isShowSelected = false;

        m_npc_model = AddAnimator((uint)currentQuestion.npcAnimId, window.m_cnt_model, param);
    }

    void refreshQuestion()
    {
        // Past the last question nothing is redrawn; answerResult relies on this when it steps
        // beyond the end.
        if (currentQuestion.currentIndex >= currentQuestion.totalQuestion.Count)
            return;

        // A fresh group starts at -1, so the first display is clamped to question 0.
        if (currentQuestion.currentIndex < 0)
            currentQuestion.currentIndex = 0;

        var info = currentQuestion.totalQuestion[currentQuestion.currentIndex];
        m_text_question.text = FGUIUtils.GetStringByLangID(info.Content, true);
        // Makes one row per answer plus a trailing close row: for 3 answers numItems is 4 and
        // index 3 is the close row.
        m_answers.numItems = info.Anwsers.Count + 1;
        m_answers.ResizeToFit();
    }

    void answerRender(int index, GObject obj)
    {
        var item = obj as UI_generalButton2;
        var info = currentQuestion.totalQuestion[currentQuestion.currentIndex];
        if (index == info.Anwsers.Count)
        {
            item.title = FGUIUtils.GetStringByLangID(10002, true);
        }
        else
        {
            item.title =  FGUIUtils.GetStringByLangID(info.Anwsers[index], true);
        }

        // The renderer can run again on the same row object, so the old click handler is cleared
        // before this index's handler is added.
        item.onClick.Clear();
        item.onClick.Add(() =>
        {
            onAnswerClick(index);
        });
    }

    void onAnswerClick(int index)
    {
        var info =  currentQuestion.totalQuestion[ currentQuestion.currentIndex];
        // The trailing row closes the window without sending an answer.
        if(index == info.Anwsers.Count)
        {
            Singleton<WindowManager>.Instance.Close<QuestionDialogWindow>();
            return;
        }

        HotSingleton<ProxyMgr>.Ins.taskProxy.SendReqNpcAnswer(currentQuestion.totalQuestion[currentQuestion.currentIndex].Id, index);
    }

    void answerResult()
    {
        // Stepping past the last question makes refreshQuestion return early, so the final
        // question stays on screen until the window is hidden below.
        currentQuestion.currentIndex++;
        refreshQuestion();

        if(currentQuestion.currentIndex >= currentQuestion.totalQuestion.Count)
        {
            // Success means no entry in TaskModel's CurrentQuestion list has a false AnswerResult.
            // FindIndex returns -1 when nothing matches, including when the list is empty.
            var isSucc = HotSingleton<TaskModel>.Ins.CurrentQuestion.FindIndex(0,x=>!x.AnswerResult) < 0;
            window.visible = false;
            if (isSucc)
            {
                currentQuestion.succCallback?.Invoke();
            }
            else
            {
                currentQuestion.failCallback?.Invoke();
            }

            Singleton<WindowManager>.Instance.Close<QuestionDialogWindow>();
        }
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion
}
