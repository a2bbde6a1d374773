/*
 * A tab built on a given root object that keeps its base class's activate and deactivate
 * behaviour; its refresh and initialisation do nothing yet.
 */
using UnityEngine;

public class DailyQuestTab :TabBase {
    public DailyQuestTab(GameObject goTabRoot)
        : base(goTabRoot)
    {
	}
	
	void Start () {
	}
	
	void Update () {
	}
	void OnDestory()
    {
    }

    public override void Init()
    {
    }
	
    public override void RefreshUserInterface(bool resetPos)
    {
        if(_isActive)
        {
        }
    }
    public override void OnActive()
    {
        base.OnActive();
    }
    public override void OnDeactive()
    {
        base.OnDeactive();
    }
}
