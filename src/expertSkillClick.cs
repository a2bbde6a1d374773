/*
 * Calls the character UI's forget-expert-skill action on click, but only when myType is Forget;
 * None ignores clicks.
 */
using UnityEngine;

public class expertSkillClick : MonoBehaviour {
    public enum ClickType
    {
        None,
        Forget
    }
    public ClickType myType;
    private void OnClick()
    {
        if (myType == ClickType.Forget)
        {
            Singleton<sdUICharacter>.Instance.OnForgetExpertSkill();
        }
    }
	void Update ()
    {
	    
	}
}
