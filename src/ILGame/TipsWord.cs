/*
 * Short-lived tip text view that destroys itself after a delay, two seconds unless another delay
 * is set. It reads its text from the Text child at BG/Text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ILGame
{
    public class TipsWord : BrinoVex.AView
    {
        private Text tipsTxt;

        private float delayTime = 2;
        protected override void OnInit(object data)
        {
            tipsTxt = this.GetChildComponent<Text>("BG/Text");

            // When string data is passed, the text is set and the countdown starts at once; with
            // null, nothing starts until Open is called.
            if (data != null)
            {
                tipsTxt.text = (string)data;
                Open();
            }
        }

        public void Open()
        {
            this.StartCoroutine(WaitToDestroy());
        }

        public void setTips( string content)
        {
            tipsTxt.text = content;
        }

        /// <summary>
        /// The delay is read only when WaitForSeconds is created, so a change after Open does not
        /// affect a countdown already running.
        /// </summary>
        public void setTips(string content,float delay)
        {
            tipsTxt.text = content;
            delayTime = delay;
        }

        public void setDelay(float delay)
        {
            delayTime = delay;
        }

        IEnumerator WaitToDestroy()
        {
            yield return new WaitForSeconds(delayTime);
            this.Destroy();
        }
    }
}
