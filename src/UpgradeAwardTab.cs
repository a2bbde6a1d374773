/*
 * A tab whose Init and RefreshUserInterface are empty, so activating or deactivating it runs only
 * TabBase's handling.
 */
using UnityEngine;

public class UpgradeAwardTab : TabBase
{
    public UpgradeAwardTab(GameObject goTabRoot) : base(goTabRoot) { }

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
        if (_isActive)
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
