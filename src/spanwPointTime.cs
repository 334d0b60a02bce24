/*
 * Spawns enemy prefabs over time at random spawn points, all facing Mira's rotation, with pacing
 * and prefab set chosen by the HardNormalMode value from PlayerPrefs. Awake loads the mode and
 * Metros, and Start launches Spawn. Update publishes amountEnemies as QuantEnemies, refreshes
 * Metros and sets the delay range each frame. It starts Spawn2 once, when Metros passes 500 while
 * spawn2 is true.
 */
using UnityEngine;
using System.Collections;

public class spanwPointTime : MonoBehaviour {

	public Transform[] spawnPoints;
	public GameObject[] enemyPrefabs;
   	public GameObject[] enemyPrefabs2;
	public GameObject[] enemyPrefabs3;
	public int amountEnemies = 20;


	public float yieldTimeMin;
	public float yieldTimeMax;

	public Transform Mira;

	public GameObject enemy2;

	public int HardNormalMode;
	public int metros;

	public bool spawn2;

	public void Start () 
	{

		StartCoroutine (Spawn());


	}
	public void Awake () 
	{

		// This runs before Start's coroutine, so Spawn sees the mode. A missing key reads as 0,
		// which matches neither mode, so nothing spawns.
		HardNormalMode = PlayerPrefs.GetInt("HardNormalMode"); 
		metros = PlayerPrefs.GetInt("Metros"); 

	}

	public void Update () 
	{
		PlayerPrefs.SetInt ("QuantEnemies", amountEnemies);

		metros = PlayerPrefs.GetInt ("Metros");

		// For any other mode, the inspector delay range stays as set.
		if (HardNormalMode == 1) 
		{
			yieldTimeMin = .3f;
			yieldTimeMax = .5f;
		}

		if (HardNormalMode == 2) 
		{
			yieldTimeMin = .1f;
			yieldTimeMax = .3f;
		}


		if (metros > 500 && spawn2 == true) 
		{		
			StartCoroutine (Spawn2());
			spawn2 = false;
		}
	}

	public IEnumerator Spawn ()
	{
		// The two-second wait lets Update set the delay range before the first delay uses it.
		yield return new WaitForSeconds (2);

		if (HardNormalMode == 1) 
		{

			for (int i = 0; i < amountEnemies; i ++) 
			{
				yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
				GameObject enemyPrefab = enemyPrefabs[Random.Range(0, enemyPrefabs.Length)];
				Transform spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
				// The x position is spread up to 50 units either side of the spawn point. For
				// example, a point at x=10 gives x between -40 and 60.
				Instantiate(enemyPrefab, new Vector3(Random.Range (spawnPoint.position.x - 50, spawnPoint.position.x + 50),
				                                     spawnPoint.position.y, spawnPoint.position.z), Mira.rotation);

			}

		}

		// This is checked only after the first batch finishes, using the Metros value that Update
		// kept refreshing meanwhile.
		if (HardNormalMode == 1 && metros > 10) 
		{
			for (int i = 0; i < amountEnemies; i ++) 
			{
				yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
				GameObject enemyPrefab = enemyPrefabs2[Random.Range(0, enemyPrefabs2.Length)];
				Transform spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
				Instantiate(enemyPrefab, new Vector3(Random.Range (spawnPoint.position.x - 50, spawnPoint.position.x + 50),
				                                     spawnPoint.position.y, spawnPoint.position.z), Mira.rotation);
			}
		}

		if (HardNormalMode == 2) 
		{
			for (int i = 0; i < amountEnemies; i ++) 
			{
				yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
				GameObject enemyPrefab = enemyPrefabs3[Random.Range(0, enemyPrefabs3.Length)];
				Transform spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
				// Mode 2 places each enemy exactly on its spawn point, with no x spread.
				Instantiate(enemyPrefab, spawnPoint.position, Mira.rotation);
			}
		}

	}


	public IEnumerator Spawn2 ()
	{
		if (HardNormalMode == 1) 
		{
			for (int i = 0; i < amountEnemies; i ++) 
			{
				// The integer overload of Random.Range excludes its upper bound, so each delay is
				// 3 or 4 seconds.
				yield return new WaitForSeconds(Random.Range(3, 5));
				GameObject enemyPrefab = enemyPrefabs2[Random.Range(0, enemyPrefabs2.Length)];
				Transform spawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];
				Instantiate(enemyPrefab, new Vector3(Random.Range (spawnPoint.position.x - 50, spawnPoint.position.x + 50),
				                                     spawnPoint.position.y, spawnPoint.position.z), Mira.rotation);
			}
		}
	}



}
