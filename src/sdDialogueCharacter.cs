/*
 * Registers the object's placement, name and camera distance with sdUICharacter's dialogue list on
 * Awake. For a level that has movie data, it then hides the object in two cases: the last selected
 * role's saved MovieDialogue setting is at or beyond the current level ID, or a movie entry names
 * this object as a shown NPC.
 */
using System.Collections;
using UnityEngine;

public class sdDialogueCharacter : MonoBehaviour
{
	public float cameraDis = 4;

	void Awake()
	{
		stDialogueCharacter obj = new stDialogueCharacter();
		obj.pos = base.gameObject.transform.position;
		obj.rotate = base.gameObject.transform.rotation;
		obj.character = base.gameObject;
		obj.name = base.gameObject.name;
		obj.cameraDis = this.cameraDis;
		Singleton<sdUICharacter>.Instance.DialogueCharacterList.Add(obj);
		Hashtable movie = sdConfDataMgr.Instance().m_Movie;
		if (movie.ContainsKey(Singleton<sdUICharacter>.Instance.iCurrentLevelID))
		{
			sdPlayerInfo lastSelectRole = SDNetGlobal.GetLastSelectRole();
			if (lastSelectRole == null)
			{
				return;
			}
			string roleSetting = sdConfDataMgr.Instance().GetRoleSetting("MovieDialogue_" + lastSelectRole.mRoleName);
			// Example: a saved setting of "12" on level 10 hides the object; an empty setting
			// skips the check.
			if (roleSetting.Length != 0 && int.Parse(roleSetting) >= Singleton<sdUICharacter>.Instance.iCurrentLevelID)
			{
				base.gameObject.SetActive(false);
			}
			stStageMovie stStageMovie = (stStageMovie)movie[Singleton<sdUICharacter>.Instance.iCurrentLevelID];
			for (int i = 0; i < stStageMovie.movieList.Count; i++)
			{
				stMovie stMovie = stStageMovie.movieList[i];
				if (stMovie.npcModel == base.gameObject.name && stMovie.npcShow == 1)
				{
					base.gameObject.SetActive(false);
					break;
				}
			}
		}
	}
}
