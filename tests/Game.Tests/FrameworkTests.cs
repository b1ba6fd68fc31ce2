/*
 * Checks that a ZeroTimerManager once-fix timer follows EngineLoop steps: with 0.05 s steps and a
 * 0.2 s delay it fires on the fourth step and never again.
 */
using BrinoVex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void OnceFixTimerFiresOnceAfterItsDelayOfFrameSteps()
        {
            EngineLoop.Reset();
            int fired = 0;
            HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.2f, timer => fired++);

            for (int i = 0; i < 3; i++) EngineLoop.Step(0.05f);
            Assert.Equal(0, fired);

            // This is the fourth step: 4 × 0.05 reaches the 0.2 delay.
            EngineLoop.Step(0.05f);
            Assert.Equal(1, fired);

            for (int i = 0; i < 10; i++) EngineLoop.Step(0.05f);
            Assert.Equal(1, fired);
        }
    }
}
