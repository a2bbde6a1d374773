using UnityEngine;

public class MonsterSkillTest : MonoBehaviour {
    public MonsterSkillAutoPlay[] effects;
    public bool reset;
	
	// Update is called once per frame
	void Update () {
	    // if reset is true then replay the skill defines effect
        if(reset)
        {
            // Clearing the flag first makes each set of reset replay the effects once.
            reset = false;
            foreach(MonsterSkillAutoPlay effect in effects)
            {
                effect.ReStart();
            }
        }
	}
}
