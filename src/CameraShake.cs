/*
 * While shake is above zero, each frame offsets the camera from the position captured at enable by
 * a random point within shakeAmount, and counts shake down by elapsed time times decreaseFactor.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {
	
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;

	public Transform camTransform;
	public float shake;
	
	Vector3 originalPos;
	
	void Awake()
	{
		if (camTransform == null)
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable()
	{
		originalPos = camTransform.localPosition;
	}

	
	void Update()
	{	
 
		if (shake > 0)
		{
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shake = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
