using UnityEngine;

/// <summary>
/// Keeps the values that LoadRemotePolicy hands on from each settings text.
/// </summary>
public class LoadXmlImage : MonoBehaviour {

	public string dataServer1;
	public string dataServer2;
	public string dataServerEnd1;
	public string dataServerEnd2;

	public void ParseDataServer (string data1, string data2) {
		dataServer1 = data1;
		dataServer2 = data2;
	}

	public void ParseDataServerEnd (string data1, string data2) {
		dataServerEnd1 = data1;
		dataServerEnd2 = data2;
	}
}
