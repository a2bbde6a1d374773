// Stand-in for the YunvaIM voice SDK (see README): YunVaImSDK, recording, speech-to-text, upload and playback
// of voice messages through the voice service. The service is not rebuilt: recording start/stop works
// locally (no audio is captured), every request that needs the service answers with a failure.
using System;
using UnityEngine;

namespace YunvaIM
{
	public class YunVaImSDK : MonoBehaviour
	{
		/// <summary>Result code of the requests that need the voice service.</summary>
		public const int ServiceUnavailable = -1;
		const string ServiceUnavailableMsg = "voice service not available";

		static YunVaImSDK mInstance;

		/// <summary>The one SDK object, created on first use.</summary>
		public static YunVaImSDK instance
		{
			get
			{
				if (mInstance == null)
				{
					GameObject go = new GameObject("YunVaImSDK");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<YunVaImSDK>();
				}
				return mInstance;
			}
		}

		string mRecordPath;
		bool mRecording;
		// Recognition language and output script (the caller's enum values).
		int mSpeechLanguage;
		int mSpeechOutLanguage;

		/// <summary>Logs in to the voice service, then to its channels. Answers that login failed.</summary>
		public void YunVaOnLogin(string tt, string gameServerID, string[] wildCard, int readStatus, Action<ImThirdLoginResp> loginCallback, Action<ImChannelLoginResp> channelCallback)
		{
			if (loginCallback != null)
				loginCallback(new ImThirdLoginResp { result = ServiceUnavailable, msg = ServiceUnavailableMsg });
		}

		/// <summary>Takes the caller's language enums (YunvaIM.Yvimspeech_language, yvimspeech_outlanguage).</summary>
		public void SpeechSetLanguage(Enum language, Enum outLanguage)
		{
			mSpeechLanguage = Convert.ToInt32(language);
			mSpeechOutLanguage = Convert.ToInt32(outLanguage);
		}

		/// <summary>Starts recording into the given file.</summary>
		public void RecordStartRequest(string filePath, string ext)
		{
			mRecordPath = filePath;
			mRecording = true;
		}

		/// <summary>Stops recording and answers with the file recorded into (empty when not recording).</summary>
		public void RecordStopRequest(Action<ImRecordStopResp> callback)
		{
			string path = mRecording ? mRecordPath : string.Empty;
			mRecording = false;
			if (callback != null)
				callback(new ImRecordStopResp { strfilepath = path });
		}

		/// <summary>Speech-to-text of a recorded file. Answers that recognition failed.</summary>
		public void SpeechStartRequest(string filePath, string ext, Action<ImSpeechStopResp> callback, int type, string url)
		{
			if (callback != null)
				callback(new ImSpeechStopResp { result = ServiceUnavailable, msg = ServiceUnavailableMsg, text = string.Empty });
		}

		/// <summary>Uploads a recorded file. Answers that the upload failed.</summary>
		public void UploadFileRequest(string filePath, string fileId, Action<ImUploadFileResp> callback)
		{
			if (callback != null)
				callback(new ImUploadFileResp { result = ServiceUnavailable, msg = ServiceUnavailableMsg, fileurl = string.Empty });
		}

		/// <summary>Plays a voice message from a file or address. Answers that playback failed.</summary>
		public void RecordStartPlayRequest(string filePath, string url, string ext, Action<ImRecordFinishPlayResp> callback)
		{
			if (callback != null)
				callback(new ImRecordFinishPlayResp { result = ServiceUnavailable });
		}

		public void RecordStopPlayRequest()
		{
		}
	}
}
