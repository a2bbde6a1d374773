/*
 * Adds a sine-wave offset along one direction to a camera's position on each Update, scaled by a
 * linear envelope that ends the shake when it reaches zero. StartCameraShake begins a shake, and
 * AddRandomCameraShake calls it with a random direction scaled to a random power.
 */
using UnityEngine;

public class CameraShaker {

	bool cameraShake = false;
	Vector3 shakeDir;
	float shakeTime;
	float shakeW;
	float shakeAtt;

	public GameObject mainCamera;

	public void Update () 
	{
		if(cameraShake == true)
		{
			float currAtt;
			
			// With attenuation 2, the envelope is 0.5 at 0.25 s and reaches 0 at 0.5 s.
			currAtt = 1.0f - shakeAtt * shakeTime;
			
			if(currAtt <= 0.0f)
			{
				cameraShake = false;
			}
			else
			{
				Vector3 sPos = shakeDir * Mathf.Sin(shakeTime * shakeW) * currAtt;
				shakeTime += Time.deltaTime;
				mainCamera.transform.position += sPos;
			}
		}
	}
	
	public void StartCameraShake(Vector3 dir, float w, float attanuation)
	{
		cameraShake = true;
		shakeDir = dir;
		shakeW = w;
		shakeAtt = attanuation;
		shakeTime = 0.0f;
	}
	
	
	
	public void AddRandomCameraShake(float minPower, float maxPower, float w, float attenuation)
	{
        Vector3 dir = new Vector3(Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f));
		float power;
		
		power = Random.Range(minPower, maxPower);
		
		dir.Normalize();
		dir = dir * power;
		
		StartCameraShake(dir, w, attenuation);
	}
}
