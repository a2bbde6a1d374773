using UnityEngine;

/// <summary>
/// 剧情对话: 挂在关卡物体上 (sdGameLevel.AddMovieDialogue). SetMovieInfo 打开对话窗口, 加载完发
/// OnLoadDialogue; 窗口的 content 显示当前这句, 点击显示下一句, 最后一句(EndFlag)后结束对话,
/// 通知 sdGameLevel.guideDialogueEnd.
/// </summary>
public class sdMovieDialogue : MonoBehaviour
{
	public event OnLoadDialogueEvent OnLoadDialogue;

	protected int mMovieID = 0;
	// 当前这句 (movieList 的下标)
	protected int mLine = 0;
	// 关卡开场剧情(结束后恢复镜头跟随)
	protected bool mLevelMovie = false;
	protected GameObject mDialogueWnd = null;

	/// <summary>
	/// Plays dialogue iMovieID (a row of the movie table); the window opens with the given scale
	/// and position. An id without a row ends at once.
	/// </summary>
	public void SetMovieInfo(int iMovieID, bool bLevelMovie, bool bMission, Vector3 scale, Vector3 pos)
	{
		mMovieID = iMovieID;
		mLevelMovie = bLevelMovie;
		if (!sdConfDataMgr.Instance().m_Movie.ContainsKey(iMovieID))
		{
			EndDialogue();
			return;
		}
		BuffChange(true, false);
		// 对话进行中: 关卡物体上挂着 sdGuideDialogue
		if (gameObject.GetComponent<sdGuideDialogue>() == null)
		{
			gameObject.AddComponent<sdGuideDialogue>();
		}
		ResLoadParams param = new ResLoadParams();
		param.info = "MovieDialogue";
		param.scale = scale;
		param.pos = pos;
		param.userdata0 = iMovieID;
		Singleton<sdResourceMgr>.Instance.LoadResource("UI/$MovieDialogue/MovieDialogueWnd.prefab", OnLoadWnd, param);
	}

	void OnLoadWnd(ResLoadParams param, Object obj)
	{
		if (this == null || obj == null || (int)param.userdata0 != mMovieID)
		{
			return;
		}
		if (mDialogueWnd != null)
		{
			Destroy(mDialogueWnd);
		}
		mDialogueWnd = Instantiate(obj) as GameObject;
		mDialogueWnd.transform.parent = Singleton<sdUICharacter>.Instance.UIRoot.transform;
		mDialogueWnd.transform.localScale = param.scale;
		mDialogueWnd.transform.localPosition = param.pos;
		mDialogueWnd.SetActive(true);
		mLine = 0;
		ShowLine();
		UIEventListener.Get(mDialogueWnd).onClick = OnClickWnd;
		if (OnLoadDialogue != null)
		{
			OnLoadDialogue();
		}
	}

	void OnClickWnd(GameObject go)
	{
		stStageMovie movie = (stStageMovie)sdConfDataMgr.Instance().m_Movie[mMovieID];
		if (movie.movieList[mLine].EndFlag == 0 && mLine + 1 < movie.movieList.Count)
		{
			++mLine;
			ShowLine();
			return;
		}
		EndDialogue();
	}

	void ShowLine()
	{
		stStageMovie movie = (stStageMovie)sdConfDataMgr.Instance().m_Movie[mMovieID];
		mDialogueWnd.transform.FindChild("content").GetComponent<UILabel>().text = movie.movieList[mLine].content;
	}

	/// <summary>
	/// Closes the window, frees the party and tells the level's guideDialogueEnd listeners.
	/// </summary>
	public void EndDialogue()
	{
		if (mDialogueWnd != null)
		{
			Destroy(mDialogueWnd);
			mDialogueWnd = null;
		}
		sdGuideDialogue guide = gameObject.GetComponent<sdGuideDialogue>();
		if (guide != null)
		{
			Destroy(guide);
		}
		BuffChange(false, false);
		if (sdGameLevel.instance != null)
		{
			if (mLevelMovie && sdGameLevel.instance.mainCamera != null)
			{
				sdGameLevel.instance.mainCamera.MainCharFollow = true;
			}
			if (sdGameLevel.instance.guideDialogueEnd != null)
			{
				sdGameLevel.instance.guideDialogueEnd();
			}
		}
	}

	/// <summary>
	/// bAdd holds the main character (and its pets when bPet) still with the idle and
	/// no-skill states; false releases them.
	/// </summary>
	public static void BuffChange(bool bAdd, bool bPet)
	{
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
		if (mainChar == null)
		{
			return;
		}
		HeaderProto.ECreatureActionState[] states = new HeaderProto.ECreatureActionState[]
		{
			HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_IDLE,
			HeaderProto.ECreatureActionState.CREATURE_ACTION_STATE_LIMIT_SKILL
		};
		for (int i = 0; i < states.Length; ++i)
		{
			if (bAdd)
			{
				mainChar.AddDebuffState(states[i], false);
			}
			else
			{
				mainChar.RemoveDebuffState(states[i]);
			}
			if (!bPet)
			{
				continue;
			}
			for (int j = 0; j < mainChar.Retainer.Count; ++j)
			{
				sdGameActor pet = mainChar.Retainer[j];
				if (pet == null)
				{
					continue;
				}
				if (bAdd)
				{
					pet.AddDebuffState(states[i], false);
				}
				else
				{
					pet.RemoveDebuffState(states[i]);
				}
			}
		}
	}
}
