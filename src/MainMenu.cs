/*
 * Drives the main menu's buttons: Start reads the shared listener volume to pick the sound icon,
 * and each public method is a UI handler that loads a scene, opens a store or social page, toggles
 * a panel, saves a control scheme to PlayerPrefs or flips the sound. The exit flow passes through
 * the rate panel first: ExitBtn shows it, LaterRate swaps it for the exit panel, and YesExitBtn or
 * NoExitBtn then quits or closes that panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
    public GameObject MainPanel, rate, exit, settings;
    public Button Volume;
    public Sprite VolOn, VolOff;
    private bool switchVol;
	public Allads Alladsobj;

	void Start()
	{
		Alladsobj = FindObjectOfType(typeof(Allads)) as Allads;
		// Muted means a volume of exactly 0. Only then is the icon changed, so otherwise the
		// button keeps the sprite assigned to it.
		switchVol = AudioListener.volume == 0;
		if (switchVol)
			Volume.GetComponent<Image>().sprite = VolOff;


	}
	void Update()
	{

	}
	public void Play()
	{

		// LoadScene takes effect on the next frame, so the ad call below still runs on this
		// object.
		SceneManager.LoadScene("InAppPurchase");
		
		Alladsobj.ApplovinAd();

	}
	public void MoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void RateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.driving.school");
	}

	public void Twitter()
	{
		Application.OpenURL("https://twitter.com/examplestudio");
	}

	public void Settings()
	{

		settings.SetActive(true);
	}
	public void ExitBtn()
	{

		rate.SetActive(true);
	}
	public void YesExitBtn()
	{

		Application.Quit();
	}
	public void NoExitBtn()
	{

		exit.SetActive(false);
	}

	public void NowRate()
	{

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.driving.school");
		rate.SetActive(false);
	}
	public void LaterRate()
	{

		rate.SetActive(false);
		exit.SetActive(true);
	}
    /// <summary>
    /// switchVol starts from the listener volume, which scenes keep, so each press flips the sound.
    /// The icon follows the listener volume, which is only ever 0 or 1 here.
    /// </summary>
    public void VolumeTrigger()
    {
        switchVol = !switchVol;
        if (!switchVol)
        {
            AudioListener.volume = 1;

        }
        else
        {
            AudioListener.volume = 0;
        }

        if (AudioListener.volume == 1)
        {
            Volume.GetComponent<Image>().sprite = VolOn;
        }
        if (AudioListener.volume == 0)
        {
            Volume.GetComponent<Image>().sprite = VolOff;
        }
    }

    public void Steering()
    {
        // Each control handler stores one of three strings under the Controls key and then closes
        // the settings panel.
        PlayerPrefs.SetString("Controls", "Steer");
        settings.SetActive(false);
    }
    public void Tilt()
    {
        PlayerPrefs.SetString("Controls", "Tilt");
        settings.SetActive(false);
    }
    public void Touch()
    {
        PlayerPrefs.SetString("Controls", "Touch");
        settings.SetActive(false);
    }

    public void CloseSettings()
    {
        settings.SetActive(false);
    }
}
