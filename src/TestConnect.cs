using UnityEngine;
using System.Collections;

/// <summary>
/// Connected says whether the request made at Start to url succeeded.
/// </summary>
public class TestConnect : MonoBehaviour {

	public string url;
	public bool Connected;

	void Start () {
		StartCoroutine (CheckConnect ());
	}

	IEnumerator CheckConnect () {
		WWW www = new WWW (url);
		yield return www;
		Connected = www.error == null;
	}

	public bool InternetConnect () {
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
