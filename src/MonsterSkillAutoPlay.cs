/*
 * Shows and hides an effect on its own timer. All child renderers start hidden, and Update
 * advances current each frame. When current crosses delayStart, the renderers and the legacy
 * animation start; when it crosses delayStart + Life, they stop. bStart keeps OnStart and OnStop
 * from running twice in a row.
 */
using UnityEngine;

public class MonsterSkillAutoPlay : MonoBehaviour {
    public float Life = 1.0f;
    public float delayStart = 0.0f;
    public float current = 0.0f;

    public bool bStart = false;

    void Awake()
    {

    }

	// Use this for initialization
	void Start () {
        Renderer[] particles = GetComponentsInChildren<Renderer>();
        for (int i = 0;i < particles.Length;i++)
        {
            particles[i].enabled = false;
        }
    }

    // Update is called once per frame
    void Update() {

        float prev = current;
        current += Time.deltaTime;
        // A threshold fires in the frame whose time step covers it (prev <= delayStart < current),
        // so a delayStart of 0 fires on the first frame.
        if (delayStart >= prev && delayStart < current)
        {
            OnStart();
        }
        if (delayStart + Life >= prev && delayStart + Life < current)
        {
            OnStop();
        }
	}

    public void OnStart()
    {
        if (bStart)
        {
            return;
        }
        bStart = true;
        Renderer[] particles = GetComponentsInChildren<Renderer>();
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].enabled = true;
        }
        animation.Play();
        // current restarts at delayStart, so the stop check at delayStart + Life fires Life after here.
        current = delayStart;
        Debug.Log(name + "Start");
    }

    public void OnStop()
    {
        if (!bStart)
        {
            return;
        }
        bStart = false;
        animation.Stop();
        Renderer[] particles = GetComponentsInChildren<Renderer>();
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].enabled = false;
        }
        Debug.Log(name + "Stop");
    }

    public void ReStart()
    {
        OnStop();
        // Setting current just below zero makes prev fall below 0 on the next frame, so a
        // delayStart of 0 triggers again.
        current = -0.001f;
    }
}
