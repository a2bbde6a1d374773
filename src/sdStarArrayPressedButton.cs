/*
 * Once clicked, or once `GetStart` is called, scales the object linearly from its starting scale
 * to `endV3` over `scaleTime` seconds, then snaps to `endV3`.
 */
using UnityEngine;

public class sdStarArrayPressedButton : MonoBehaviour 
{
    bool isClick = false;
    float timer = 0;
    Vector3 beginV3 = new Vector3();
    public Vector3 endV3 = new Vector3(1,1,1);
    public float scaleTime = 1.0f;
	
	void Start () 
    {
        beginV3 = this.gameObject.transform.localScale;
	}

	void Update () 
    {
        if (isClick == true)
        {
            // Uses unscaled time, so the animation runs while the game is paused. For example, a
            // scale going from 0.8 to 1.0 over 0.5 s is 0.9 at 0.25 s.
            this.gameObject.transform.localScale = beginV3 + (endV3 - beginV3) / scaleTime * timer;
            timer += Time.unscaledDeltaTime;
            if (timer >= scaleTime)
            {
                timer -= scaleTime;
                isClick = false;
                this.gameObject.transform.localScale = endV3;
            }
        }
	}
    void OnClick()
    {
        isClick = true;
    }
    public void GetStart()//輔助
    {
        isClick = true;
    }
}
