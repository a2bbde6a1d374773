/*
 * Tweens a UI object upward by an offset while an input is active and back when it ends.
 * OnMove(true) records the start position and moves moveobj to start plus offset; OnMove(false)
 * returns it. Move overwrites the tween's from and to, and MoveComplete puts back the values
 * captured on first use.
 */
using UnityEngine;
//键盘偏移,名字跟坐标请确对
public class UIInputOffest : MonoBehaviour {

    public GameObject moveobj;
    bool _select = false;

    Vector2 offest = new Vector2(0, 320);
    Vector3 oldPosition = Vector3.zero;
    Vector3 newposition = Vector3.zero;
    // Use this for initialization
	bool _position = true;
	void Start () {
        if (moveobj == null) {
            moveobj = this.gameObject;
        }

        // Exact float match against one aspect ratio; only that ratio uses the smaller 250 offset.
        if ((float)Screen.width / (float)Screen.height == 1.3372396f)
        {
            offest = new Vector2(0, 250);
        }
	}

    protected void OnSelect(bool isSelected) {
    }

    void OnMove(bool isSelected) {
        if (isSelected)
        {
            // The start is captured only on the first select, so repeated true calls don't stack:
            // from y 0 the target stays 320.
            if (!_select) {
                oldPosition = moveobj.transform.localPosition;
                newposition = oldPosition + new Vector3(offest.x, offest.y, 0);
            }
            _select = true;
            Move(newposition);
        }
        else {
            _select = false;
            Move(oldPosition);
        }
    }


	//position  是样式坐标  from to 是位置坐标  所以当打开h的时候from to 会变成样式坐标 导致错乱
	Vector3 _fromPosition = Vector3.zero;
	Vector3 _toposition = Vector3.zero;
	void Move(Vector3 pos) 
    {
        TweenPosition tPosition = moveobj.GetComponent<TweenPosition>();
        if (tPosition == null) {
            tPosition = moveobj.AddComponent<TweenPosition>();
        }

		tPosition.callWhenFinished = "MoveComplete";
		// The tween's own from and to are saved only while both stored values are still zero.
		if (_fromPosition == Vector3.zero && _toposition == Vector3.zero) { 
			_fromPosition = tPosition.from;
			_toposition = tPosition.to;
		}
		tPosition.from = moveobj.transform.localPosition;
		tPosition.to = pos;
		tPosition.enabled = true;
    }

	void MoveComplete()
	{
		Debug.Log ("MoveComplete");
		TweenPosition tPosition = moveobj.GetComponent<TweenPosition>();
		tPosition.from = _fromPosition;
		tPosition.to = _toposition;
	}


}
