/*
 * Shows one randomly chosen object from allObjects, hides the other children of its parent, and
 * records its name and its index; the index also goes into the static fields for other scripts.
 * Start copies allObjects into allObjects2, which serves as the pool of entries not yet drawn.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class RD_Characters : MonoBehaviour {
	public string objectName;
	public static int i_check_think;

	public List<GameObject> allObjects = new List<GameObject>(); //array chua tat ca cac nut hinh
	public List<GameObject> allObjects2 = new List<GameObject>();
	public static int rand;
	void Start ()
	{
		foreach (GameObject obj in allObjects)
		{
			allObjects2.Add(obj);

		}
		randomThink ();

	}
	public  void randomThink(){
		if(allObjects.Count > 0){
			// Draws from the pool, then maps the pick back to its index in allObjects; e.g. pool
			// [A,C] with allObjects [A,B,C] and a draw of 1 picks C, so the index is 2.
			rand = UnityEngine.Random.Range (0, allObjects2.Count);
			int index = allObjects.IndexOf (allObjects2[rand]);
			allObjects2.RemoveAt (rand);
			rand = index;
			// Hides every child of the parent, including the chosen object, before that object is
			// switched back on.
			foreach (Transform child in allObjects [rand].transform.parent) {
				child.gameObject.SetActive (false);
			}
			allObjects[rand].SetActive(true);
			objectName = allObjects[rand].name;
			i_check_think = rand;
		}
	}
	private bool checkExit(int num)
	{
		return false;
	}
}
