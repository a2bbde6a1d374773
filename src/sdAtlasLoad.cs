/*
 * At Start, loads the UIAtlas named by the atlas path through the resource manager and assigns it
 * to the given sprite in the completion callback.
 */
using UnityEngine;

public class sdAtlasLoad : MonoBehaviour
{
    public UISprite sprite;
    public string atlas = string.Empty;

    // Use this for initialization
    void Start ()
    {
        ResLoadParams param = new ResLoadParams();
        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(atlas, LoadAtlasFinish, param, typeof(UIAtlas));
        Debug.Log(name + "atlas");
    }

    void LoadAtlasFinish(ResLoadParams res, UnityEngine.Object obj)
    {
        // A failed load leaves the sprite untouched. If the object is not a UIAtlas, the cast
        // gives null and the sprite's atlas is cleared.
        if (obj == null)
            return;
        UIAtlas atla = obj as UIAtlas;
        if (sprite != null)
        {
            sprite.atlas = atla;
        }
    }
}
