/*
 * Builds the objects each level's scripts expect and fills their Inspector fields directly;
 * Application.LoadLevel calls it through Engine.buildScene. Each of the three known levels gets
 * the GSSdk object first, then its own objects. Any other name, such as "Description", adds
 * nothing beyond the objects kept with DontDestroyOnLoad. Objects join Engine.scene as they are
 * constructed, so the order here is the order in which Frame calls their Awake, Start and Update,
 * and the order in which Click searches them.
 */
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Builds each scene's objects with the names, tags, layers and Inspector values its scripts look up.
/// Every scene holds the GSSdk prefab, as the game's scenes do.
/// </summary>
public static class Scenes {

	public static void Build(string level) {
		switch (level) {
		case "Menu":
			Sdk();
			Menu();
			break;
		case "MainMenu":
			Sdk();
			MainMenu();
			break;
		case "Game":
			Sdk();
			Game();
			break;
		}
	}

	static void Sdk() {
		GameObject go = new GameObject("GSSdk");
		GSSdk sdk = go.AddComponent<GSSdk>();
		// The analytics component sits on the same object as GSSdk and is linked through this
		// field.
		sdk.googleAnalytics = go.AddComponent<GoogleAnalyticsV4>();
		sdk.admobBanner = true;
		sdk.admobBannerPosition = AdPosition.Bottom;
		sdk.productName = "Motorbike";
		sdk.bundleIdentifier = "com.example.game";
		sdk.bundleVersion = "1.0";
		sdk.supportEmail = "support@example.com";
		// MainMenuTests expects exactly this URL to be opened by the moreGames button.
		sdk.gpMoreFunURL = "https://play.google.com/store/apps/dev?id=0000000000000000000";
		sdk.gpAdmobBannerID = "gp-admob-banner";
		sdk.gpAdmobInterstitialID = "gp-admob-interstitial";
		sdk.gpHeyzapID = "gp-heyzap";
		sdk.gpUnityAdsID = "gp-unity-ads";
		sdk.amAdmobBannerID = "am-admob-banner";
		sdk.amAdmobInterstitialID = "am-admob-interstitial";
		sdk.amHeyzapID = "am-heyzap";
		sdk.amUnityAdsID = "am-unity-ads";
		sdk.gPAnalyticsTrackingCode = "UA-00000000-1";
		// 0 at the menu's start and 3 at its exit; 1 skips its first show.
		sdk.adSequences = new AdSequence[] {
			Sequence(AdNetwork.HEYZAP, false, AdNetwork.ADMOBINTERSTITIAL, AdNetwork.UNITYADS),
			Sequence(AdNetwork.EMPTY, true, AdNetwork.HEYZAP, AdNetwork.ADMOBINTERSTITIAL),
			Sequence(AdNetwork.EMPTY, false, AdNetwork.UNITYADS),
			Sequence(AdNetwork.ADMOBINTERSTITIAL, false, AdNetwork.HEYZAP, AdNetwork.UNITYADS),
		};
	}

	/// <summary>
	/// Networks come last as params, so each call reads failover, skipFirst, then the networks in
	/// turn.
	/// </summary>
	static AdSequence Sequence(AdNetwork failOver, bool skipFirst, params AdNetwork[] networks) {
		return new AdSequence { adSequence = networks, failOver = failOver, skipFirst = skipFirst };
	}

	static void Menu() {
		GameObject popUp = new GameObject("NativePopUp");
		// The tag lets the pop-up be found with GameObject.FindGameObjectWithTag, which sees only
		// active objects.
		popUp.tag = "NativePopUp";
		popUp.AddComponent<PopUpExample>();
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		FunctionScript1 script = menu.AddComponent<FunctionScript1>();
		script.native = popUp;
		script.mainPanel = new GameObject("MainPanel");
		script.exitPanel = new GameObject("ExitPanel");
		script.sound = new GameObject("Sound");
		script.soundOff = new GameObject("SoundOff");
		script.music = new GameObject("Music");
		script.musicOff = new GameObject("MusicOff");
	}

	static void MainMenu() {
		MainMenuScript script = new GameObject("MainMenu").AddComponent<MainMenuScript>();
		script.MainPanel = new GameObject("MainPanel");
		script.SettingsPanel = new GameObject("SettingsPanel");
		// The settings and exit panels start inactive, so the tests first see only MainPanel
		// active until a button swaps them.
		script.SettingsPanel.SetActive(false);
		script.ExitPanel = new GameObject("ExitPanel");
		script.ExitPanel.SetActive(false);
		script.musicOffButton = new GameObject("MusicOffButton");
		script.musicOnButton = new GameObject("MusicOnButton");
		script.soundOffButton = new GameObject("SoundOffButton");
		script.soundOnButton = new GameObject("SoundOnButton");
	}

	static void Game() {
		GameMaster master = new GameObject("GameMaster").AddComponent<GameMaster>();
		// Lightbeam_Rays1 to Lightbeam_Rays8 can only be found by name; the round test expects
		// exactly one of them left active.
		for (int i = 1; i <= 8; i++) new GameObject("Lightbeam_Rays" + i);
		master.timeShow = new GameObject("TimeLabel");
		// The label's text holds the countdown, which the round test reads as "Time: 60".
		master.timeShow.AddComponent<UILabel>();
		GameObject scriptObject = new GameObject("ScriptObject");
		scriptObject.tag = "ScriptObject";
		scriptObject.AddComponent<ControllingScript>();
		GameObject bike = new GameObject("Bike");
		bike.AddComponent<MotorControl>();
		// In front of the bike, on the camera's line of sight once it turns round for reversing.
		GameObject obstacle = new GameObject("Obstacle");
		// Layer 8 matches lineOfSightMask 1 << 8 = 256, so the camera's Raycast considers this
		// sphere.
		obstacle.layer = 8;
		// With the default radius of 0.5, the sphere's near face is at z 1.9 on the line from the
		// bike towards a camera in front of it.
		obstacle.transform.position = new Vector3(0, 6, 2.4f);
		obstacle.AddComponent<SphereCollider>();
		GameObject cameraObject = new GameObject("Main Camera");
		cameraObject.AddComponent<Camera>();
		MotorCamera chase = cameraObject.AddComponent<MotorCamera>();
		chase.target = bike.transform;
		chase.player = bike.transform;
		chase.lineOfSightMask = 1 << 8;
		// HoodView puts the camera at z 0.6, and SideView puts it at x 4 turned to yaw -90; the
		// key C test checks these positions.
		chase.cameraSwitchView = new Transform[] { View("HoodView", new Vector3(0, 1.2f, 0.6f), 0), View("SideView", new Vector3(4, 1.5f, 0), -90) };
	}

	static Transform View(string name, Vector3 position, float yaw) {
		Transform view = new GameObject(name).transform;
		view.position = position;
		// Only the yaw is set, so the view looks level along its turned forward axis.
		view.eulerAngles = new Vector3(0, yaw, 0);
		return view;
	}
}
