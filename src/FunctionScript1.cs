/*
 * Drives a main menu screen through the GSSdk singleton and PlayerPrefs. Start shows a rate-us
 * popup, logs the loaded level name and requests ad sequence 0. Each Update reapplies the state:
 * it shows the banner, enables the background AudioSource and swaps the sound and music on/off
 * objects from the "Sound" and "Music" keys, and uses isExit to pick the main or the exit panel.
 * The public handlers only write those keys or isExit, so their effect shows on the next Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class FunctionScript1 : MonoBehaviour {

	public GameObject sound;
	public GameObject soundOff;
	public GameObject music;
	public GameObject musicOff;
	public GameObject mainPanel;
	public GameObject exitPanel;
	public bool isExit = false;

	public GameObject native;
	void Start(){
		isExit = false;
		if(PlayerPrefs.GetInt("Later") == 0){
			GameObject.FindGameObjectWithTag("NativePopUp").GetComponent<PopUpExample>().NativeRateUsPopUp ("Rate Us", "Share Your Experience. So Rate this Game!");
		}else{
			GameObject.FindGameObjectWithTag("NativePopUp").GetComponent<PopUpExample>().NativeRateUsPopUp ("Rate Us", "Share Your Experience. So Rate this Game!");
		}

		GSSdk.Instance.LogScreen("Level Name: " + Application.loadedLevelName);
		GSSdk.Instance.ShowSequence(0);
	}

	void Update(){
		GSSdk.Instance.ShowBanner();

		// A "Music" value of 1 disables this object's AudioSource. Any other value, including 0
		// for an unset key, enables it.
		if(PlayerPrefs.GetInt("Music") == 1){
			GetComponent<AudioSource>().enabled = false;
		}else{
			GetComponent<AudioSource>().enabled = true;
		}

		// Both panels are set from isExit every frame, so No only has to clear the flag to restore
		// the main panel.
		if(isExit){
			mainPanel.SetActive(false);
			exitPanel.SetActive(true);
		}else{
			mainPanel.SetActive(true);
			exitPanel.SetActive(false);
		}

		if(PlayerPrefs.GetInt("Sound") == 1){
			sound.SetActive(false);
			soundOff.SetActive(true);
		}else{
			sound.SetActive(true);
			soundOff.SetActive(false);
		}

		if(PlayerPrefs.GetInt("Music") == 1){
			music.SetActive(false);
			musicOff.SetActive(true);
		}else{
			music.SetActive(true);
			musicOff.SetActive(false);
		}

		// Escape does the same as Exit: it opens the exit panel and requests ad sequence 3.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			isExit = true;
			GSSdk.Instance.ShowSequence(3);
		}
	}
	public void Play()
	{
		StartCoroutine(Load("Description"));
	}
	public void Sound()
	{
		PlayerPrefs.SetInt("Sound", 1);
	}
	public void SoundOff()
	{
		PlayerPrefs.SetInt("Sound", 0);
	}
	public void Music()
	{
		PlayerPrefs.SetInt("Music", 1);
	}
	public void MusicOff()
	{
		PlayerPrefs.SetInt("Music", 0);
	}
	public void MoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	public void Exit()
	{
		isExit = true;
		GSSdk.Instance.ShowSequence(3);
	}
	public void Yes()
	{
		Application.Quit ();
	}
	public void No()
	{
		isExit = false;
	}
	/// <summary>
	/// The activity indicator is started before the yield, and the scene load runs only after the
	/// coroutine resumes.
	/// </summary>
	IEnumerator Load(string levelName)
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedSmall);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (0);
		Application.LoadLevel (levelName);
	}
}
