/*
 * Drives a main menu by switching which UI panel is visible and showing stored music and sound
 * settings through paired on/off buttons. Start reads the "Music" and "Sound" PlayerPrefs values
 * once. The four audio handlers write those values back and flip the same button pairs, so the
 * stored value and the visible button stay in step. The panel handlers swap MainPanel with the
 * settings or exit panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

	public GameObject MainPanel; 
	public GameObject SettingsPanel;
	public GameObject ExitPanel;
	public GameObject musicOffButton;  
	public GameObject musicOnButton;  
	public GameObject soundOffButton;  
	public GameObject soundOnButton;  


	void Start () {
	
		// A stored 1 means off; any other value, including the default 0 when the key was never
		// saved, shows the setting as on.
		if(PlayerPrefs.GetInt("Music") == 1)
		{
			//music Off
			musicOffButton.SetActive(false);  
			musicOnButton.SetActive(true);  
		}else{
			//music On
			musicOffButton.SetActive(true);  
			musicOnButton.SetActive(false);  
		}

		if(PlayerPrefs.GetInt("Sound") == 1)
		{
			//sound Off
			soundOffButton.SetActive(false);  
			soundOnButton.SetActive(true);  
		}else{
			//sound On
			soundOffButton.SetActive(true);  
			soundOnButton.SetActive(false);  
		}

	}
	
	void Update () {
	
	}

	public void Play()
	{
		Application.LoadLevel("Description");
	}

	public void Settings()
	{
		MainPanel.SetActive(false); 
		SettingsPanel.SetActive(true);
	}

	public void SettingExit()
	{
		MainPanel.SetActive(true); 
		SettingsPanel.SetActive(false);

	}

	public void moreGames()
	{
		Application.OpenURL(GSSdk.Instance.MoreFunURL());
	}

	public void Rate()
	{
		Application.OpenURL(GSSdk.Instance.RateUsURL());
	}

	public void ExitButton()
	{
		MainPanel.SetActive(false); 
		ExitPanel.SetActive(true);
	}

	public void MusicOff()
	{

		// Stores 1 so the next Start shows this same button pair.
		PlayerPrefs.SetInt("Music",1);  
		
		musicOffButton.SetActive(false);  
		musicOnButton.SetActive(true);  

	}

	public void MusicOn()
	{
		PlayerPrefs.SetInt("Music",0);  
		musicOffButton.SetActive(true);  
		musicOnButton.SetActive(false);
		
	}

	public void SoundOff()
	{
		
		PlayerPrefs.SetInt("Sound",1);  
		soundOffButton.SetActive(false);  
		soundOnButton.SetActive(true);  
		
	}
	
	public void SoundOn()
	{
		PlayerPrefs.SetInt("Sound",0);  
		soundOffButton.SetActive(true);  
		soundOnButton.SetActive(false);
		
	}


	public void ExitYes()
	{
		Application.Quit();
	}

	/// <summary>
	/// Undoes ExitButton by bringing MainPanel back.
	/// </summary>
	public void ExitNo()
	{
		ExitPanel.SetActive(false);
		MainPanel.SetActive(true);
	}
}
