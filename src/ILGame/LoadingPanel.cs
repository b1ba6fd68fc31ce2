/*
 * Loading screen view that shows a fill bar, a caption under it and a swappable background image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ILGame
{
    public class LoadingPanel : BrinoVex.AView
    {
        private Image BG;

        private Image Bar;

        private Text TextProgress;

        protected override void OnInit(object data)
        {
            // The background is the Image on this panel's own GameObject, so setBackground and
            // getBackground act on that component.
            BG = this.gameObject.GetComponent<Image>();
        }

        /// <summary>
        /// 进度条增加
        /// </summary>
        /// <param name="progress">进度0~1</param>
        public void addProgress(float progress)
        {
            // Progress is added to the current fill rather than set: a fill of 0.3 plus 0.5 gives
            // 0.8, and 0.3 plus 0.9 stops at 1.
            float f = Bar.fillAmount + progress;
            if (f > 1)
                f = 1;
            Bar.fillAmount = f;
        }

        /// <summary>
        /// 进度条下面的文字
        /// </summary>
        public void setText(string text)
        {
            TextProgress.text = text;
        }

        /// <summary>
        /// 加载界面背景
        /// </summary>
        public void setBackground(Sprite backgroundImg)
        {
            BG.sprite = backgroundImg;
        }

        public Image getBackground()
        {
            return BG;
        }

    }
}
