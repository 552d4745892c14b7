using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on a search field. Shows the result buttons whose name holds the typed text, case aside,
/// and hides the rest; an empty text hides them all.
/// </summary>
public class SearchText : MonoBehaviour {

	/// <summary>
	/// The field now enabled; SearchBtn clears it.
	/// </summary>
	public static InputField IFText;
	public Transform Results;
	string ShownText;

	void OnEnable()
	{
		IFText = GetComponent<InputField>();
	}

	void Update()
	{
		string typed = GetComponent<InputField>().text;
		if (typed == ShownText)
			return;
		ShownText = typed;
		for (int i = 0; i < Results.childCount; i++)
		{
			Transform Result = Results.GetChild(i);
			Result.gameObject.SetActive(typed != string.Empty && Result.name.ToLower().Contains(typed.ToLower()));
		}
	}
}
