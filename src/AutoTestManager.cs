/*
 * Drives an unattended scene tour: Begin unpauses and rewinds the map index, then Update counts
 * unscaled seconds and every levelTime (10 s) adds 3 to mapIndex, logs the collected heap size and
 * loads that level's scene. Past the last level the index resets to 0 and no scene loads that
 * tick. P ends the tour and returns to the main city.
 */
using System;
using UnityEngine;

public class AutoTestManager : Singleton<AutoTestManager>
{
    bool m_bPause = true;
    float time = 0.0f;
    int mapIndex = 0;
    float levelTime = 10.0f;

    public void Begin()
    {
        m_bPause = false;
        // Starting 2 s short of levelTime makes the first jump about 2 s after Begin.
        time = levelTime - 2;
        JumpMapReset();
    }

    void JumpMapReset()
    {
        mapIndex = 0;
    }

    public void End()
    {
        m_bPause = true;
        sdUICharacter.JumpToMainCity();
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            End();
        }
        if (m_bPause)
        {
            return;
        }
        time += Time.unscaledDeltaTime;
        if(time >= levelTime)
        {
            time = 0.0f;
            mapIndex += 3;
            Debug.Log("memory is:" + System.GC.GetTotalMemory(true).ToString());
            JumpMap();
        }
    }

    void JumpMap()
    {
        if(mapIndex < sdLevelInfo.levelInfos.Length)
        {
            string sceneUnity3dPath = sdLevelInfo.levelInfos[mapIndex].Scene;
            string sceneBundlePath = sceneUnity3dPath + ".unity.unity3d";
            // For a Scene of "a/b/c" this gives bundle "a/b/c.unity.unity3d" and scene name "c".
            int lastIndex = sceneUnity3dPath.LastIndexOf("/");
            string sceneName = sceneUnity3dPath.Substring(lastIndex + 1);
            sdUICharacter.SwitchSceneOnlyClient(sceneBundlePath, sceneName);
        }
        else
        {
            JumpMapReset();
        }
    }
}
