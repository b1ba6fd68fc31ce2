using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Zero;

namespace MainGame
{
    /// <summary>
    /// Changes scene behind a fade of the given colour over the loading background. There are no
    /// Unity scenes here and the fade is not drawn: the change takes the fade's time, then
    /// onCompleted runs.
    /// </summary>
    public static class Transition
    {
        public static void LoadLevel(Image background, string levelName, float duration, Color color, Action onCompleted)
        {
            ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(Load(levelName, duration, onCompleted));
        }

        private static IEnumerator Load(string levelName, float duration, Action onCompleted)
        {
            yield return new WaitForSeconds(duration);
            Debug.Log("Transition: scene " + levelName);
            onCompleted?.Invoke();
        }
    }
}
