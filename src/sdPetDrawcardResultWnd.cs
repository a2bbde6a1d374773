/*
 * Window component with no behavior: Awake is empty.
 */
using UnityEngine;
public class sdPetDrawcardResultWnd : MonoBehaviour {

	void Awake()
	{
	}
}
