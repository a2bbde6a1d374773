/*
 * Window component with no behavior: its only method, Awake, is empty.
 */
using UnityEngine;

public class sdDrawcardPetWnd : MonoBehaviour
{
	void Awake()
	{

	}
}
