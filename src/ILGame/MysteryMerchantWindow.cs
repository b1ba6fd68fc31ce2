/*
 * Hosts the mystery merchant shop page and a countdown to the shop's reset. Init builds
 * MysteryMerchantShopView on the m_ShopView component, and Show, the listener hooks, Close and
 * OnDestroy are passed on to it. The page calls UpdateCountdown with the model's remaining time; a
 * repeating timer then lowers that time once per tick and closes the window when it reaches zero.
 */
using UI_MysteryMerchant;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class MysteryMerchantWindow : UIBaseViewMode
    {
        private UI_MysteryMerchant.UI_MysteryMerchantWindow _window;
        /// <summary>
        /// Created on the first nonzero countdown and reused by later calls.
        /// </summary>
        private FixedTimer timer;

        private MysteryMerchantShopView _mysteryMerchantShopView;


        public override string name => "MysteryMerchantWindow";

        public override string Package => "UI_MysteryMerchant";

        public override EUILayer UILayer => EUILayer.Middle;

        public override EUILiveModel UILiveModel => EUILiveModel.Normal;

        public override System.Collections.Generic.List<string> DependPackageList
        {
            get
            {
                var list = new System.Collections.Generic.List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            _window = getUiWindow<UI_MysteryMerchantWindow>();
            _mysteryMerchantShopView = new MysteryMerchantShopView();
            _mysteryMerchantShopView.Init(_window.m_ShopView, this);

            _window.m_bg.As<UI_Public.UI_ActivityBgView>().m_closeButton.onClick.Add(OnClickClose);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);

            _mysteryMerchantShopView.Show();
        }

        public override void AddListener()
        {
            _mysteryMerchantShopView.AddListener();
        }

        public override void RemoveListener()
        {
            _mysteryMerchantShopView.RemoveListener();
        }

        private long _remainTime;
        public void UpdateCountdown(long remainTime)
        {
            // Zero shows a fixed text and leaves any timer as it is.
            if (remainTime == 0)
            {
                _window.m_remainTime_Text.SetVar("time", FGUIUtils.GetStringByLangID(ConstTips.TEXT_ID_560040)).FlushVars();    
                return;
            }
            _remainTime = remainTime;

            if (timer == null)
            {
                // Repeats with an interval of 1; each tick takes 1 from _remainTime.
                timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack);
            }
            else
            {
                timer.Start();
            }
        }
        
        private void TimeOutCallBack(FixedTimer obj)
        {
            // E.g. 90 becomes 89 and shows as Utils.TimeMinuteSec(89); from 1 it reaches 0, so the
            // timer stops and the window closes.
            _remainTime -= 1;
            if (_remainTime <= 0)
            {
                _remainTime = 0;
                timer.Stop();
                
                Singleton<WindowManager>.Instance.Close<MysteryMerchantWindow>();
            }
            _window.m_remainTime_Text.SetVar("time", Utils.TimeMinuteSec((int)_remainTime)).FlushVars();
        }

        public override void Close()
        {
            base.Close();
            _mysteryMerchantShopView.Close();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            _mysteryMerchantShopView.Destroy();
            // timer is null when no countdown was ever started.
            timer?.Stop();
        }
    }
}
