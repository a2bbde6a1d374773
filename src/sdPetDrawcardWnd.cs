/*
 * Window component declaring eight private UILabel fields, which nothing here assigns; Awake is
 * empty.
 */
using UnityEngine;
public class sdPetDrawcardWnd : MonoBehaviour 
{
	private UILabel lb_comtimes = null;
	private UILabel lb_comcost = null;
	private UILabel lb_comten = null;
	private UILabel lb_comtencost = null;
	private UILabel lb_advtimes = null;
	private UILabel lb_advcost = null;
	private UILabel lb_advten = null;
	private UILabel lb_advtencost = null;
void Awake()
	{

	}

}
