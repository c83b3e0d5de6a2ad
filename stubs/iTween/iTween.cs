// Stand-in for the iTween tweening library (not iTween itself), written from its one caller in
// src/More.cs: ScaleFrom sets the scale at once and brings it back evenly over game time.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static void ScaleFrom(GameObject target, Vector3 scale, float time)
	{
		Vector3 to = target.transform.localScale;
		target.transform.localScale = scale;
		iTween tween = target.AddComponent<iTween>();
		tween.StartCoroutine(tween.Scale(scale, to, time));
	}

	IEnumerator Scale(Vector3 from, Vector3 to, float time)
	{
		for (float t = Time.deltaTime; t < time; t += Time.deltaTime)
		{
			yield return null;
			float k = t / time;
			transform.localScale = from + new Vector3((to.x - from.x) * k, (to.y - from.y) * k, (to.z - from.z) * k);
		}
		yield return null;
		transform.localScale = to;
		Destroy(this);
	}
}
