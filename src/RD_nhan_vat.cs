using UnityEngine;
using System.Collections.Generic;
using System;
public class RD_nhan_vat : MonoBehaviour {
	public string objectName;
	public static int i_check_think;
	
	public List<GameObject> allObjects = new List<GameObject>(); //array chua tat ca cac nut hinh
	public  List<GameObject> allObjects2 = new List<GameObject>();
	public static int rand;
	void Start ()
	{
		// i_count_NV is static, so it is reset here to count only this scene's customers.
		i_count_NV = 0;
		foreach (GameObject obj in allObjects)
		{
			allObjects2.Add(obj);
			
		}
		randomNhanVat ();
	}
	public static int  i_count_NV;
	public static bool eating;
	float times = 0;
	void Update(){
		times += Time.deltaTime;
		if(eating){
			times =0;
		}
	}
	/// <summary>
	/// Each call schedules replaceIdleNhanVat, so a new customer comes after 60 seconds unless eating
	/// is set meanwhile.
	/// </summary>
	public  void randomNhanVat(){
		times = 0;
		eating = false;
		Invoke ("replaceIdleNhanVat",60);
		if(allObjects2.Count > 0){
			i_count_NV ++;
			rand = UnityEngine.Random.Range (0, allObjects2.Count);
			int index = allObjects.IndexOf (allObjects2[rand]);
			allObjects2.RemoveAt (rand);
			rand = index;
			foreach (Transform child in allObjects [rand].transform.parent) {
				child.gameObject.SetActive (false);
			}
			allObjects[rand].SetActive(true);
			objectName = allObjects[rand].name;
			i_check_think = rand;
		}
		// From the fourth customer on, each call also schedules a return to Select after 60
		// seconds.
		if(i_count_NV >=4){
			Invoke ("backToSelect",60);
		}
	}
	private bool checkExit(int num)
	{
		return false;
	}

	/// <summary>
	/// times is cleared on every frame eating holds, so it reaches 59 only after a full uneaten
	/// minute.
	/// </summary>
	public void replaceIdleNhanVat(){
		if(!eating){
		if(times >=59){
				
				randomNhanVat();
			}
		}
	}
	public void backToSelect(){
		Application.LoadLevel("Select");
	}
}
