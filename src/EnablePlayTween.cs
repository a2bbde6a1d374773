/*
 * Restarts the object's optional position and scale tweens on each enable, first snapping the
 * transform to each tween's from value so the motion replays from its start.
 */
using UnityEngine;

public class EnablePlayTween : MonoBehaviour {

	private TweenPosition tposition;
	private TweenScale tscale;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnEnable()
	{
		if (tposition == null)
		{
			tposition = transform.GetComponent<TweenPosition>();
		}
		if (tscale == null)
		{
			tscale = transform.GetComponent<TweenScale>();
		}
		
		if (tposition)
		{
			transform.localPosition = tposition.from;
			tposition.enabled = true;
		}
		
		if (tscale)
		{
			transform.localScale = tscale.from;
			tscale.enabled = true;
		}
	}
}
