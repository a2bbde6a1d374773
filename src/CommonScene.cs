using UnityEngine;
using System.Collections;
using System;//释放全局内存的
public class CommonScene : MonoBehaviour {
    void Awake()
    {
    }

    /// <summary>
    /// Waits for the asset unload to finish before forcing a collection of generation 0.
    /// </summary>
    IEnumerator ClearResource()
    {
        yield return Resources.UnloadUnusedAssets();
        GC.Collect(0, GCCollectionMode.Forced);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
