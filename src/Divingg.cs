/*
 * Pushes the diving state in ativardivingg to other components every frame. It re-finds all
 * objects tagged Enemy, Cloud and CubeMetal and sets their diving flags, then sets the zoom flag
 * on the camera in came and the flag on the Metros component in mdisplay. Searching the tags again
 * each frame picks up objects that were spawned or destroyed since the last frame. ativardivingg
 * is not changed here.
 */
using System;
using UnityEngine;

[Serializable]
public class Divingg : MonoBehaviour
{
	public GameObject came;
	public bool ativardivingg;
	public GameObject[] Cubes;
	public GameObject[] CubesMetal;
	public GameObject[] Clouds;
	public GameObject mdisplay;

	public virtual void Start()
	{
		// Update rebuilds these arrays, so this lookup only covers the time before the first
		// frame.
		Cubes = GameObject.FindGameObjectsWithTag("Enemy");
		CubesMetal = GameObject.FindGameObjectsWithTag("CubeMetal");
		Clouds = GameObject.FindGameObjectsWithTag("Cloud");
	}

	public virtual void Update()
	{
		Cubes = GameObject.FindGameObjectsWithTag("Enemy");
		for (int i = 0; i < Cubes.Length; i++)
		{
			if (ativardivingg)
			{
				// Every Enemy-tagged object needs a Cube component; otherwise GetComponent gives
				// null and the assignment throws.
				Cube cube = (Cube)Cubes[i].GetComponent(typeof(Cube));
				cube.ativardivinggg = true;
			}
			if (!ativardivingg)
			{
				Cube cube = (Cube)Cubes[i].GetComponent(typeof(Cube));
				cube.ativardivinggg = false;
			}
		}
		Clouds = GameObject.FindGameObjectsWithTag("Cloud");
		for (int j = 0; j < Clouds.Length; j++)
		{
			if (ativardivingg)
			{
				// Cloud-tagged objects need a Cloud component for the same reason.
				Cloud cloud = (Cloud)Clouds[j].GetComponent(typeof(Cloud));
				cloud.ativardiving = true;
			}
			if (!ativardivingg)
			{
				Cloud cloud = (Cloud)Clouds[j].GetComponent(typeof(Cloud));
				cloud.ativardiving = false;
			}
		}
		CubesMetal = GameObject.FindGameObjectsWithTag("CubeMetal");
		for (int k = 0; k < CubesMetal.Length; k++)
		{
			if (ativardivingg)
			{
				// CubeMetal-tagged objects need a CubeMetal component, not Cube.
				CubeMetal cubeMetal = (CubeMetal)CubesMetal[k].GetComponent(typeof(CubeMetal));
				cubeMetal.ativardivinggg = true;
			}
			if (!ativardivingg)
			{
				CubeMetal cubeMetal = (CubeMetal)CubesMetal[k].GetComponent(typeof(CubeMetal));
				cubeMetal.ativardivinggg = false;
			}
		}
		if (ativardivingg)
		{
			// came must hold a CamerZoomeffect component; isZoomed makes its field of view ease
			// toward zoom while diving.
			CamerZoomeffect camerZoomeffect = (CamerZoomeffect)came.GetComponent(typeof(CamerZoomeffect));
			camerZoomeffect.isZoomed = true;
		}
		if (!ativardivingg)
		{
			CamerZoomeffect camerZoomeffect = (CamerZoomeffect)came.GetComponent(typeof(CamerZoomeffect));
			camerZoomeffect.isZoomed = false;
		}
		if (ativardivingg)
		{
			// mdisplay must hold a Metros component, which receives the same diving flag.
			Metros metros = (Metros)mdisplay.GetComponent(typeof(Metros));
			metros.ativardivinggg = true;
		}
		if (!ativardivingg)
		{
			Metros metros = (Metros)mdisplay.GetComponent(typeof(Metros));
			metros.ativardivinggg = false;
		}
	}
}
