/*
 * Eases the attached camera's field of view toward zoom or normal each frame, depending on
 * isZoomed, at a rate set by smooth.
 */
using System;
using UnityEngine;

[Serializable]
public class CamerZoomeffect : MonoBehaviour
{
	public int zoom= 20;
	public int normal= 60;
	public float smooth= 5;
	public bool isZoomed;

	public virtual void Update()
	{
		if (isZoomed)
		{
			camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, zoom, Time.deltaTime * smooth);
		}
		else
		{
			camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, normal, Time.deltaTime * smooth);
		}
	}
}
