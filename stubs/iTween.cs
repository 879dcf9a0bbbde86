// Stand-in for iTween: MoveTo waits "delay" seconds, moves the object in a straight line to
// "position" over "time" seconds, then sends "oncomplete" to "oncompletetarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = (iTween)target.AddComponent(typeof(iTween));
		tween.StartCoroutine(tween.Move(args));
	}

	IEnumerator Move(Hashtable args)
	{
		yield return new WaitForSeconds(Convert.ToSingle(args["delay"] ?? 0));
		Vector3 from = transform.position;
		Vector3 to = (Vector3)args["position"];
		float time = Convert.ToSingle(args["time"] ?? 1);
		for (float t = 0; t < time; t += Time.deltaTime)
		{
			transform.position = Vector3.Lerp(from, to, t / time);
			yield return null;
		}
		transform.position = to;
		if (args["oncomplete"] != null) ((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage((string)args["oncomplete"]);
	}
}
