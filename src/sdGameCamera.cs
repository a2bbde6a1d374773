/*
 * Moves the level camera in LateUpdate, after actors have moved this frame. In victory mode it
 * orbits the victory actor at 30 degrees per second around the vertical axis. Otherwise, when
 * MainCharFollow is set, it sits at the target plus the level's cameraRelativeDistance, using the
 * global main character if followActor is null. Face points the camera at the tracked position in
 * both modes.
 */
using UnityEngine;

/// <summary>
/// 关卡主摄像机: 以固定的相对位置(sdGameLevel.cameraRelativeDistance)跟随 followActor.
/// </summary>
public class sdGameCamera : MonoBehaviour
{
	// 跟随的角色
	public sdGameActor followActor;

	// 是否跟随主角
	public bool MainCharFollow = true;

	// 胜利镜头: 围绕角色旋转
	protected sdGameActor mVictoryActor;
	protected bool mVictory = false;

	/// <summary>
	/// Starts the victory shot around actor (the followed actor when null).
	/// </summary>
	public void InitVictory(sdGameActor actor)
	{
		mVictoryActor = actor != null ? actor : followActor;
		// Victory mode turns on only when some actor is available.
		mVictory = mVictoryActor != null;
	}

	void LateUpdate()
	{
		if (mVictory)
		{
			// If the victory actor is destroyed, the camera drops back to normal following from
			// the next frame.
			if (mVictoryActor == null)
			{
				mVictory = false;
				return;
			}
			Vector3 center = mVictoryActor.transform.position;
			// Rotates the offset from the centre, so the orbit radius and height stay the same.
			transform.position = center + Quaternion.AngleAxis(30f * Time.deltaTime, Vector3.up) * (transform.position - center);
			Face(center);
			return;
		}
		if (!MainCharFollow)
		{
			return;
		}
		sdGameActor target = followActor;
		if (target == null)
		{
			target = Singleton<sdGlobalDatabase>.Instance.mainChar;
		}
		if (target == null || sdGameLevel.instance == null)
		{
			return;
		}
		transform.position = target.transform.position + sdGameLevel.instance.cameraRelativeDistance;
		Face(target.transform.position);
	}

	void Face(Vector3 point)
	{
		Vector3 dir = point - transform.position;
		if (dir.sqrMagnitude > 0.0001f)
		{
			transform.rotation = Quaternion.FromToRotation(Vector3.forward, dir.normalized);
		}
	}
}
