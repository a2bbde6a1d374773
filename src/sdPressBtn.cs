/*
 * Enlarges the object by the factor num on press and divides it back out on release, with isBig
 * keeping repeated press or release events from compounding the scale.
 */
using UnityEngine;

public class sdPressBtn : MonoBehaviour
{
	private void OnPress(bool isDown)
	{
		if (isDown)
		{
			if (!this.isBig)
			{
				this.gameObject.transform.localScale *= this.num;
				this.isBig = true;
			}
		}
		else if (this.isBig)
		{
			this.gameObject.transform.localScale /= this.num;
			this.isBig = false;
		}
	}

	private bool isBig;

	public float num = 1.1f;
}
