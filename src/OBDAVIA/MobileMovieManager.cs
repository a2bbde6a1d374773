/*
 * Keeps a static reference to the live instance and, while enabled, issues plugin event 7 through
 * GL.IssuePluginEvent after each frame has finished rendering. The coroutine is started and
 * stopped by name, which StopCoroutine(string) requires.
 */
using System.Collections;
using UnityEngine;

namespace OBDAVIA
{
    //텍스처에 렌더링해야 할 이벤트를 플러그인에 등록 시키기 위해 endOfFrame마다 호출.
    public class MobileMovieManager : MonoBehaviour
    {
        public static MobileMovieManager Instance;

        void Awake()
        {
            Instance = this;
        }

        void OnDestroy()
        {
            Instance = null;
        }

        void OnEnable()
        {
            StartCoroutine("DecodeCoroutine");
        }

        void OnDisable()
        {
            StopCoroutine("DecodeCoroutine");
        }

        IEnumerator DecodeCoroutine()
        {
            while (true)
            {
                yield return new WaitForEndOfFrame();
                GL.IssuePluginEvent(7);
            }
        }
    }
}
