/*
 * Spawns one enemy prefab at each of the first few marker objects, using more markers at higher
 * selected levels.
 */
using UnityEngine;
 
public class EnemySpawner : MonoBehaviour {
	public GameObject enemyPref;
	public GameObject[] enemies;
	
	
	public int minimumEnemies=8;

	private AudioSource audio;
	// Use this for initialization
	void Awake () {
		for (int i = 0; i < enemies.Length; i++) {
			
			// With minimumEnemies 8 and SelectLevel 2, markers 0 to 9 spawn an enemy; fewer
			// markers cap the count.
			if(i<minimumEnemies+PlayerPrefs.GetInt("SelectLevel"))
			{
				Instantiate (enemyPref, enemies[i].transform.position, Quaternion.identity);
			}
		}	
		audio = GetComponent<AudioSource>();

	}	
}
