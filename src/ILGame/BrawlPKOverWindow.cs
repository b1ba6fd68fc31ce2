/*
 * Shows the result popup for a finished brawl PK match. The caller passes an AckBrawlPKEnd as the
 * first Show argument, and the popup shows its win count and points in two text fields. The OK
 * button closes the popup through WindowManager.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using BrinoVex;
using UI_BrawlPK;
using UI_Public;
namespace ILGame
{
    public class BrawlPKOverWindow : UIBaseViewMode
    {
        private UI_BrawlPKOverWindow window;
        public override string name
        {
            get { return "BrawlPKOverWindow"; }
        }

        public override string Package
        {
            get { return "UI_BrawlPK"; }
        }

        public override List<string> DependPackageList
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override void Init()
        {
            window = getUiWindow<UI_BrawlPKOverWindow>();
            // Unlike the other windows here, Init adds no black backdrop and calls no base.Init.
            window.m_okButton.onClick.Add(closeButtonClick);
        }

        public override void AddListener()
        {
            base.AddListener();
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data != null && data.Length > 0)
            {
                // When Show gets no data, both texts keep whatever they last showed.
                var ack = data[0] as AckBrawlPKEnd;
                window.m_num1.text = ack.WinCount.ToString();
                window.m_num2.text = ack.Point.ToString();
            }
        }

        private void closeButtonClick()
        {
            // This closes the popup by its type, just as the other windows close themselves.
            WindowManager.Instance.Close<BrawlPKOverWindow>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
