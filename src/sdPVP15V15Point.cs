/*
 * Each instance stores its GameObject in the first empty slot of the 15v15 manager's
 * contentionPoint array on Awake, and draws explosionRadius as a yellow sphere when selected in
 * the editor.
 */
using UnityEngine;

public class sdPVP15V15Point : MonoBehaviour {

	public float explosionRadius = 5.0F;
	
	void Awake()
	{
		for(int i = 0; i < Singleton<sdPVP15V15Mgr>.Instance.contentionPoint.Length; ++i)
		{
			if(Singleton<sdPVP15V15Mgr>.Instance.contentionPoint[i] == null)
			{
				Singleton<sdPVP15V15Mgr>.Instance.contentionPoint[i] = gameObject;
				break;
			}
		}
	}

	void OnDrawGizmosSelected()
	{
		Gizmos.color = new Color(1, 1, 0, 0.75F);
		Gizmos.DrawSphere(transform.position, explosionRadius);
	}
}
