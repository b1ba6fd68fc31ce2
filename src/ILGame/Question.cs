/*
 * Wraps one quiz question loaded from config by id, checks a submitted answer, and produces the
 * three answer texts in shuffled order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
    class Question
    {
        ConfigQuestionVO questionVO = null;

        public Question(int id)
        {
            this.Id = id;
            questionVO = ConfigQuestionMgr.Ins.getVO(Id);
            if (questionVO == null)
                Zero.Log.ZeroError("配置中找不到题库id={0}", Id);
        }

        public int Id { get; set; }
        public ConfigQuestionVO QuestionVO { get { return questionVO; } }
        
        //判断是否为正确答案
        public bool IsRight(string answer)
        {
            // Only answer_1 counts as correct; the match is an exact ordinal string comparison
            // against its localized text.
            if (FGUIUtils.GetStringByLangID(QuestionVO.answer_1, true).Equals(answer))
                return true;
            else
                return false;
        }

        //获取当前问题的答案
        public List<string> CurAnswers()
        {
            List<string> questionList = new List<string>();
            questionList.Add(FGUIUtils.GetStringByLangID(questionVO.answer_1, true));
            questionList.Add(FGUIUtils.GetStringByLangID(questionVO.answer_2, true));
            questionList.Add(FGUIUtils.GetStringByLangID(questionVO.answer_3, true));
            // Shuffling hides which position holds answer_1, since IsRight compares by text rather
            // than by index.
            return Utils.RandomSortList<string>(questionList);
        }
    }
}
