/*
 * Plays a movie texture with optional audio and shows timed subtitles on a label. Awake reads
 * semicolon-separated caption rows from a Resources text asset, Start begins playback, and
 * FixedUpdate advances a millisecond clock that picks the caption to show. When the movie stops by
 * itself or through Touch, the method named by the stored callback string is invoked after a
 * delay, or End if none was given. End hides the view and sets IsFinished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
[RequireComponent(typeof(OBDAVIA.MobileMovieTexture))]
public class EyeMovie : MonoBehaviour
{
    private static EyeMovie s_Instance = null;
    /// <summary>
    /// Finds the first EyeMovie in the scene on first access and caches it; returns null if none
    /// exists.
    /// </summary>
    public static EyeMovie inst
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = FindObjectOfType(typeof(EyeMovie)) as EyeMovie;
            }

            return s_Instance;
        }
    }

    List<Caption> CaptionList = new List<Caption>();

    // Phase 1. Inspector parameters
    public float waitTime = 3f;
    public string captionPath = "caption";
    public bool isDebug = true;
    public int displayTime;
    public UILabel m_captionLabel;
    // phase 2. World parameters
    private float time;
    public Material mat;

    public AudioClip audioObj;
    public AudioSource audio;

    private bool isPlayed;
    public GameObject ViewObject;

    public string[] captions;
    private bool isFinished;

    private string CallBackFunction;
    private OBDAVIA.MobileMovieTexture m_movieTexture;

    public string filePath = string.Empty;
    public bool isShowCaption;
    public string result = string.Empty;
    public int Captionindex = -1;

    /// <summary>
    /// Added to caption start and end times, so captions appear one second before their stored
    /// times.
    /// </summary>
    private int BufferTime = -1000;

    private void OnFinished(OBDAVIA.MobileMovieTexture sender)
    {
        Debug.Log(sender.Path + " has finished ");
    }

    void Awake()
    {
        m_movieTexture = GetComponent<OBDAVIA.MobileMovieTexture>();
        m_movieTexture.onFinished += new OBDAVIA.MobileMovieTexture.OnFinished(OnFinished);

        ViewObject.SetActive(false);

        TextAsset mytxtData = Resources.Load<TextAsset>(captionPath);

        if (mytxtData != null)
        {
            result = mytxtData.text;
        }

        SetCaptions();
    }

    void Start()
    {
        m_captionLabel.text = string.Empty;
        Play();
    }

    IEnumerator FirstPlay()
    {
        yield return new WaitForSeconds(waitTime);
        Play("End");
    }

    /// <summary>
    /// CallBack names a method of this component for Invoke to call when playback ends; null means
    /// End. Resetting time restarts the caption clock.
    /// </summary>
    public void Play(string CallBack = null)
    {
        ViewObject.SetActive(true);
        m_captionLabel.text = string.Empty;

        CallBackFunction = CallBack;

        m_movieTexture.Play();
        isPlayed = true;

        if (audioObj != null)
        {
            audio.clip = audioObj;
            audio.Play();
        }
        time = 0f;
    }

    /// <summary>
    /// Stops movie and audio, hides the view and runs the callback after half of waitTime; clearing
    /// isPlayed stops FixedUpdate from scheduling it again.
    /// </summary>
    public void Touch()
    {
        if (audioObj != null)
        {
            audio.clip = audioObj;
            audio.Stop();
        }
        m_movieTexture.Stop();
        ViewObject.SetActive(false);
        isPlayed = false;
        if (CallBackFunction == null)
        {
            Invoke("End", waitTime / 2);
        }
        else
        {
            Invoke(CallBackFunction, waitTime / 2);
        }
    }

    private void End()
    {
        ViewObject.SetActive(false);
        isFinished = true;
    }

    //플레이가 끝났는지체크하기 위해 외부에서 참조
    public bool IsFinished { get { return isFinished; } }

    void Test()
    {
    }

    public void LoadCaptionData(string caption)
    {
        LoadData(caption, LoadCaption);
    }

    private void LoadData(string str, CSVLoadCallBack cb)
    {
        sdCSVFile.Load(str, cb, true, false);
    }

    private void LoadCaption(String path, sdCSVFile csv)
    {
        if (csv == null)
        {
            return;
        }

        CreateListCaption(csv);
    }

    //동영상을 위한 자막 리스트 작성
    void SetCaptions()
    {
        // The first text row is skipped as a header, as are blank rows. Every other row needs four
        // ';'-separated fields (id, start ms, end ms and script), as in 3;5000;8000;Hi. Fewer
        // fields or non-numeric values throw.
        captions = result.Split('\n');

        for (int i = 0; i < captions.Length; i++)
        {
            if (i == 0) continue;
            if (captions[i].Trim().Length == 0) continue;
            string[] tempArr = captions[i].Split(';');

            Caption strBuffer = new Caption();

            strBuffer.Id = int.Parse(tempArr[0]);
            strBuffer.StartTime = int.Parse(tempArr[1]);
            strBuffer.EndTime = int.Parse(tempArr[2]);
            strBuffer.Script = tempArr[3];
            strBuffer.Script = Regex.Replace(strBuffer.Script, @"[""]", string.Empty, RegexOptions.Multiline);
            CaptionList.Add(strBuffer);
        }
    }

    //CSV를 이용해서 자막 리스트 작성
    void CreateListCaption(sdCSVFile csv)
    {
        // Here the id comes from the row itself and the key supplies the times and script; no
        // header row is skipped.
        for (int i = 0; i < csv.Count; i++)
        {
            sdHashtable info = csv.ValueByIndex(i) as sdHashtable;
            Debug.LogWarning("[" + i + "] " + info.key);
            string[] tempArr = info.key.Split(';');
            Caption strBuffer = new Caption();
            strBuffer.Id = info.id;
            strBuffer.StartTime = int.Parse(tempArr[1]);
            strBuffer.EndTime = int.Parse(tempArr[2]);
            strBuffer.Script = tempArr[3];
            strBuffer.Script = Regex.Replace(strBuffer.Script, @"[""]", string.Empty, RegexOptions.Multiline);
            CaptionList.Add(strBuffer);
        }
    }

    void FixedUpdate()
    {
        if (m_movieTexture.IsPlaying)
        {
            // In FixedUpdate, Time.deltaTime is the fixed step; displayTime is the elapsed time in
            // whole milliseconds used for every caption test.
            time += Time.deltaTime;
            displayTime = (int)(time * 1000);
            // Stopping makes IsPlaying false, so the next step takes the isPlayed branch below.
            if (time >= m_movieTexture.Duration)
            {
                m_movieTexture.Stop();
            }

            if (!isShowCaption)
            {
                // Only captions after the last one shown are searched, so the list must be in time
                // order, and without a break the last match wins. A caption stored as 5000 to 8000
                // matches while displayTime is 4000 to 7000.
                for (int i = 0; i < CaptionList.Count; i++)
                {
                    if (i <= Captionindex) continue;
                    if (CaptionList[i].StartTime + BufferTime <= displayTime)
                    {
                        if (CaptionList[i].EndTime + BufferTime >= displayTime)
                        {
                            isShowCaption = true;
                            Captionindex = i;
                        }
                    }
                }
            }

            if (isShowCaption)
            {
                if (CaptionList[Captionindex].EndTime + BufferTime <= displayTime)
                {
                    isShowCaption = false;
                    m_captionLabel.text = string.Empty;
                }

                if (Captionindex > -1)
                    m_captionLabel.text = CaptionList[Captionindex].Script;
            }
            else
            {
                m_captionLabel.text = string.Empty;
            }

            // Past the last caption's unshifted end time, the label is cleared regardless of the
            // choice above.
            if (CaptionList.Count > 0 && CaptionList[CaptionList.Count - 1].EndTime <= displayTime)
            {
                m_captionLabel.text = string.Empty;
            }
        }
        else if (isPlayed)
        {
            isPlayed = false;
            if (CallBackFunction == null)
            {
                Invoke("End", waitTime);
            }
            else
            {
                Invoke(CallBackFunction, waitTime);
            }
        }
    }

    private void OnGUI()
    {
    }
}
