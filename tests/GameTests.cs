/*
 * Plays the Game scene through host commands and checks what a round does: the banner hiding, the
 * countdown label, the light beams, the failure flag, and the chase camera's position, field of
 * view, reversing and fixed views. Each test starts from Engine.Reset in GameTest. A long frame
 * from "frames 1 N" passes N seconds in one step.
 */
using UnityEngine;
using Xunit;

public class GameTests : GameTest {

	static Transform Camera { get { return Named("Main Camera").transform; } }

	[Fact]
	public void RoundHidesBannerCountsDownLightsOneBeamAndFailsAtTimeout() {
		// BannerView.Hide prints only for a banner that is showing, so the banner must have been
		// shown before the Game scene hides it.
		Run("scene Menu", "frames 1");
		string output = Run("scene Game", "frames 1", "frames 4");
		Assert.Contains("AdMob banner hidden", output);
		Assert.Equal("Time: 60", Named("TimeLabel").GetComponent<UILabel>().text);
		Assert.Single(Engine.scene.FindAll(go => go.name.StartsWith("Lightbeam_Rays") && go.activeSelf));
		Assert.False(Object.FindObjectOfType<ControllingScript>().isFailed);

		// One 59 s frame takes the countdown from 60 to 1 without reaching zero.
		Run("frames 1 59");
		Assert.Equal("Time: 1", Named("TimeLabel").GetComponent<UILabel>().text);
		Assert.False(Object.FindObjectOfType<ControllingScript>().isFailed);
		// A further 2 s frame passes zero, and the round is marked failed.
		Run("frames 1 2");
		Assert.True(Object.FindObjectOfType<ControllingScript>().isFailed);
	}

	[Fact]
	public void ChaseCameraFollowsBehindAndWidensFieldOfViewWithSpeed() {
		// Gear 1 avoids reversing, and forty 0.1 s frames let the damped camera settle.
		Run("scene Game", "set MotorControl.currentGear 1", "frames 40");
		Assert.Equal(60, Named("Main Camera").GetComponent<Camera>().fieldOfView);
		// Five units back along the pitched view, from five above the bike.
		Assert.Equal(6.71f, Camera.position.y, 0.01f);
		// These match a pitch of about 20°: 5·sin 20° ≈ 1.71 above the 5, and 5·cos 20° ≈ 4.70
		// behind the bike at the origin.
		Assert.Equal(-4.70f, Camera.position.z, 0.01f);

		Run("set MotorControl.speed 200", "frames 1");
		// An exact value after one frame shows that the field of view follows speed without
		// smoothing.
		Assert.Equal(70, Named("Main Camera").GetComponent<Camera>().fieldOfView);
		Run("set MotorControl.speed 400", "frames 1");
		Assert.Equal(75, Named("Main Camera").GetComponent<Camera>().fieldOfView);
	}

	[Fact]
	public void ReversingTurnsCameraRoundIntoTheObstacleThatPullsItIn() {
		// Speed 10 in the default gear 0 counts as reversing, and the obstacle at z 2.4 stops the
		// turned camera short of the full 4.70.
		Run("scene Game", "set MotorControl.speed 10", "frames 60");
		Assert.Equal(180, Camera.eulerAngles.y, 0.5f);
		Assert.True(Camera.position.z > 0);
		Assert.True(Camera.position.z < 2.4f);

		// A hidden object is skipped by Raycast, so the camera goes straight to its full distance
		// in front.
		Named("Obstacle").SetActive(false);
		Run("frames 1");
		Assert.Equal(4.70f, Camera.position.z, 0.05f);

		// Slow in gear 0 is no reverse.
		Run("set MotorControl.speed 1", "frames 60");
		Assert.Equal(-4.70f, Camera.position.z, 0.05f);
	}

	[Fact]
	public void KeyCCyclesFixedViewsAndBackToChase() {
		// The first frame runs Start; the key press lasts one frame, and the first press moves to
		// HoodView at z 0.6.
		Run("scene Game", "frames 1", "key C", "frames 1");
		Assert.Equal(0.6f, Camera.position.z, 0.01f);
		Run("key C", "frames 1");
		Assert.Equal(4, Camera.position.x, 0.01f);
		Run("key C", "frames 1");
		// With two fixed views, the third press wraps Switch back to 0, which is the chase view
		// again.
		Assert.Equal(0, MotorCamera.Switch);
		Assert.Equal(6.71f, Camera.position.y, 0.01f);
	}
}
