/*
 * Writes two coin costs into the labels of a sweep panel and swaps the word sprite on the
 * current-layer button depending on whether that cost is zero; ClosePanel hides any object it is
 * given.
 */
using UnityEngine;

public class sdFMTowerSweep : MonoBehaviour {

    public GameObject LabelCurLayer;
    public GameObject LabelAllLayer;

    public GameObject sweepCurLayerBtn;
    public GameObject sweepCurLayerBtnWord;

    public void OpenPanel(int coinOfCurLayer, int coinOfAllLayers)
    {
        if (LabelCurLayer)
        {
            // The text goes on each holder's child named Label, and the NGUI tag [FFEE00] colours
            // the number after it.
            LabelCurLayer.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text ="掃蕩本層: [FFEE00]"+ coinOfCurLayer.ToString();
        }

        if (LabelAllLayer)
        {
            LabelAllLayer.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "掃蕩至寶箱層: [FFEE00]" + coinOfAllLayers.ToString();
        }
        if (sweepCurLayerBtn && sweepCurLayerBtnWord)
        {
            // A cost of zero picks the sprite Twmsd, and any other cost picks sdbc.
            if (coinOfCurLayer == 0)
            {
                sweepCurLayerBtnWord.GetComponent<UISprite>().spriteName = "Twmsd";
            }else{
                sweepCurLayerBtnWord.GetComponent<UISprite>().spriteName = "sdbc";
            }
        }
    }

    public void ClosePanel(GameObject obj)
    {
        obj.SetActive(false);
    }
}
