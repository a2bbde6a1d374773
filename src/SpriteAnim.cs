/*
 * Cycles a UISprite through frames named m_spriteName plus a number, changing frame once every
 * m_fireRate seconds.
 */
using UnityEngine;

public class SpriteAnim : MonoBehaviour {
	public string m_spriteName = string.Empty;
	public int m_frameSize = 0;
    public float m_fireRate = 0.2f;
	
	private float _nextFire = 0f;
	
    private int _counter = 0;
	
	// Use this for initialization
	void Start () 
	{
        _counter = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Time.time>_nextFire)
		{
			_nextFire = Time.time + m_fireRate;

	        GetComponent<UISprite>().spriteName = m_spriteName + _counter;
	        
            // With m_frameSize 4 the suffixes run 0, 1, 2, 3, then wrap back to 0.
            if (_counter>=m_frameSize-1)
            {
	            _counter = 0;   
            }
            else
            {
                ++_counter;
            }
		}
	}
}
