using UnityEngine;

/// <summary>
/// One acupuncture point of a model. Start reads the camera view stored for it through CreateText.
/// </summary>
public class KyungHyulPointB : MonoBehaviour {

	/// <summary>
	/// The point's index in its meridian, from 0, as the entries of the point list are ordered.
	/// </summary>
	public int No;
	public string KRName;
	public GameObject[] ActiveRulers;

	public Vector3 eulerAngles;
	public Vector3 pOffset;
	/// <summary>
	/// 15 is the view CreateText gives a point that it holds no entry for; it stands until Start.
	/// </summary>
	public float FOV = 15;

	void Start()
	{
		string khName = CreateText.oneThis.Build_khName(gameObject);
		eulerAngles = CreateText.oneThis.LoadVector3FromXml(khName, true, transform.position);
		pOffset = CreateText.oneThis.LoadVector3FromXml(khName, false, transform.position);
		FOV = CreateText.oneThis.LoadFloatFromXml(khName);
	}
}
