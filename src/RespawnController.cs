/*
 * Reactivates one random inactive unit from a list, first after startTime seconds and then every
 * respawnTime seconds. A respawn only happens while every object in hasToBeActive is active and
 * every object in hasToBeInactive is inactive.
 */
using UnityEngine;
using System.Collections.Generic;

public class RespawnController : MonoBehaviour 
{
	public float startTime = 15;
	public float respawnTime = 15;

	public List<GameObject> unitList = new List<GameObject>();
	public List<GameObject> hasToBeActive = new List<GameObject>();
	public List<GameObject> hasToBeInactive = new List<GameObject>();

	void Start()
	{
		// The method is found by its name string, so Respawn must keep this name.
		InvokeRepeating ("Respawn", startTime, respawnTime);
	}

	void Respawn()
	{
		Debug.Log ("Start Respawning ....");
		foreach (GameObject hasToBeActiveObj in hasToBeActive) {
			if (!hasToBeActiveObj.activeSelf) {
				return;
			}
		}
		foreach (GameObject hasToBeInactiveObj in hasToBeInactive) {
			if (hasToBeInactiveObj.activeSelf) {
				return;
			}
		}

		// Indices of inactive units. With units 0 and 2 inactive, Random.Range(0, 2) returns 0 or
		// 1, which picks unit 0 or unit 2.
		List<int> availableUnitListIndex = new List<int> ();

		for (int i = 0; i < unitList.Count; i++) {
			GameObject unit = unitList [i];
			if (!unit.activeSelf) {
				availableUnitListIndex.Add (i);
			}
		}

		// When every unit is active, nothing respawns this time.
		if (availableUnitListIndex.Count == 0) {
			return;
		}

		int randomIndex = Random.Range (0, availableUnitListIndex.Count);
		int listIndex = availableUnitListIndex [randomIndex];

		GameObject go = unitList [listIndex];
		go.SetActive (true);
		Debug.Log (go + " is Respawned!");

	}
}
