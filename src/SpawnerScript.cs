/*
 * Starts one coroutine that waits startWait and then spawns endless waves of hazard at this
 * object's position and rotation, with each wave one larger and followed by a longer pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class SpawnerScript : MonoBehaviour {
    public GameObject hazard;
    public int hazardCount;
    public float spawnWait;
    public float startWait;
    public float waveWait;
    public int waveNumber;
    public int generate;

	// Use this for initialization
	void Start () {
        StartCoroutine(SpawnWaves());
	}
	
	// Update is called once per frame
	void Update () {

	}
    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(startWait);

        while(true)
        {
            waveNumber++;
            // generate grows before spawning, so starting from 0 the first wave spawns 1 hazard
            // and the second spawns 2.
            generate++;
            for(int i = 0; i < generate; i++)
            {
                Vector3 spawnPosition = gameObject.transform.position;

                Quaternion spawnRotation = gameObject.transform.rotation;

                Instantiate(hazard, spawnPosition, spawnRotation);

                yield return new WaitForSeconds(spawnWait);
            }
            // The pause grows by 5 seconds per wave: starting from 0 it waits 5, then 10.
            waveWait += 5;
            yield return new WaitForSeconds(waveWait);
        }
    }

}
