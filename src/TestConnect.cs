using UnityEngine;
using System.Collections;

/// <summary>
/// Connected says whether the latest finished request to url succeeded; the request is repeated
/// every interval seconds.
/// </summary>
public class TestConnect : MonoBehaviour {

	public string url;
	public bool Connected;
	public float interval = 5;

	void Start () {
		InvokeRepeating ("Check", 0, interval);
	}

	void Check () {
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
