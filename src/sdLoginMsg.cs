/*
 * At Start, registers this message label with sdUICharacter and hides it until it is needed.
 */
using UnityEngine;

public class sdLoginMsg : MonoBehaviour
{
    public UILabel txt;
	void Start ()
    {
        Singleton<sdUICharacter>.Instance.SetLoginMsg(this);
        this.gameObject.SetActive(false);
	}
}
