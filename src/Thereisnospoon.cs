using UnityEngine;

public class Thereisnospoon : MonoBehaviour
{
	sdGameActor actor;
	float fcurrent=0f;
	public float fRepeatTime=1f;
	public int SP=100;
	public int HP=100;
	// Use this for initialization
	void Start ()
	{
		actor=GetComponent<sdGameActor>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		fcurrent+=Time.deltaTime;
		// Subtracting the period instead of resetting keeps the leftover time, so the regeneration
		// rate stays steady. At most one tick is applied per frame.
		if(fcurrent>fRepeatTime)
		{
			if(actor!=null)
			{
				actor.AddHP(HP);
				actor.AddSP(SP);
			}
			fcurrent-=fRepeatTime;
		}
	}
}
