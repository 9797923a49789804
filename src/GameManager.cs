using UnityEngine;

public class GameManager : MonoBehaviour
{
	
	
	public string toySelected; //string to store the skin toy selected from the shop;

	public GameObject mainToy;
	public GameObject WinnerEffect;
    public GameObject HomeDialog;
    public GameObject QuitDialog;

    private GameObject _HomeDialog;
    private GameObject _QuitDialog;
	
	public static string nextLevelname; //public static string wich scene to load;

	void Awake()
	{


	}

	void Start()
	{

		// Uses "toy 1" when nothing is saved.
		toySelected = PlayerPrefs.GetString ("toySelected", "toy 1");


	}

	/// <summary>
	/// Stores the target in the static Loading.name, which outlives the scene change, then opens
	/// the "Loading" scene.
	/// </summary>
	public static void loadScreen(string Name) //call to load new scene;
	{
		Loading.name = Name;
		Application.LoadLevel("Loading");
	
	}

	void Update()
	{

	}

    public void showHomeDialog()
    {
        if (_HomeDialog == null)
            _HomeDialog = Instantiate(HomeDialog) as GameObject;
        _HomeDialog.SetActive(true);
    }

    public void showQuitDialog()
    {
        if (_QuitDialog == null)
            _QuitDialog = Instantiate(QuitDialog) as GameObject;
        _QuitDialog.SetActive(true);
    }

    public void ShowBanner()
    {
        MyAdsManager.ShowBanner();
    }

    public void HideBanner()
    {
        MyAdsManager.HideBanner();
    }

    public void ShowInterStitial()
    {
        MyAdsManager.ShowInterStitial();
    }

    void OnDestroy()
    {
    }
}
