/*
 * Shows or hides the privacy button and the first policy popup from the flags on the
 * LoadRemotePolicy of LoadAdsApp. Awake sets both once. Update then keeps only the button in step
 * with the connection checks on TestConnect, hiding it while offline and following BtPrivacyShow
 * once connected.
 */
using UnityEngine;

public class RemoteControlPolicy : MonoBehaviour {


	LoadRemotePolicy RemoteCtrl;
	TestConnect TestConnect;

	
	public GameObject BtPrivacy;

	public GameObject PopUpPolicy_destroy;
	public GameObject PopUpPolicy2_dontDestroy;




	
	// Use this for initialization
	void Awake () {


		// Without LoadAdsApp there are no settings and no connection, so the button stays hidden.
		if (GameObject.Find ("LoadAdsApp") != null) {
			
			RemoteCtrl = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ();
			TestConnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
		} else {
			BtPrivacy.SetActive (false);
			enabled = false;
			return;
		}

		// @ PRIVACY POLICY
		if (RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.Off) {
			BtPrivacy.SetActive (false);
		} else {
			BtPrivacy.SetActive (true);
		}


		if (RemoteCtrl.PolicyShow == LoadRemotePolicy.PolicyControl.Off) {

			if (PopUpPolicy_destroy != null) {
				PopUpPolicy_destroy.SetActive (false);
			}

		} else {

			if (PopUpPolicy_destroy != null) {
				PopUpPolicy_destroy.SetActive (true);
			}
		}


	}

	void Start () {

	}
	
	void ShowPopup(){
		PopUpPolicy2_dontDestroy.SetActive (true);
	}
	
	
	// Update is called once per frame
	void Update () {
	
		// The checks run in order each frame, so when InternetConnect is false but Connected is
		// still true, the button is hidden here and can be shown again by the next check in the
		// same frame.
		if (TestConnect.InternetConnect () == false || TestConnect.Connected == false) {

			if (BtPrivacy.activeInHierarchy == true){
				BtPrivacy.SetActive(false);
			}
		}

		if (TestConnect.Connected == true && RemoteCtrl.BtPrivacyShow==LoadRemotePolicy.ParentsControl.On ){
			if (BtPrivacy.activeInHierarchy == false){
				BtPrivacy.SetActive(true);
			}
		}
		
		if (TestConnect.Connected == true && RemoteCtrl.BtPrivacyShow==LoadRemotePolicy.ParentsControl.Off ){
			if (BtPrivacy.activeInHierarchy == true){
				BtPrivacy.SetActive(false);
			}
		}
	}
}
