// Stand-in for the iTween plug-in: MoveTo moves an object in a straight line to "position" over
// "time" seconds, then sends it the "oncomplete" message; Stop halts it.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float duration, elapsed;
	string oncomplete;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.duration = System.Convert.ToSingle(args["time"]);
		tween.oncomplete = args["oncomplete"] as string;
		tween.elapsed = 0;
		tween.enabled = true;
	}

	public static void Stop(GameObject target)
	{
		iTween tween = target.GetComponent<iTween>();
		if (tween != null) tween.enabled = false;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		transform.position = Vector3.Lerp(from, to, duration > 0 ? elapsed / duration : 1);
		if (elapsed < duration) return;
		enabled = false;
		if (oncomplete != null) gameObject.SendMessage(oncomplete);
	}
}
