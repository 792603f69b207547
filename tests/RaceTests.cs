/*
 * Tests race-scene scripts: finishes and their timing, checkpoint chains, end-screen buttons, the
 * CPU finish, the gearbox slider, track zones and scene cameras. The constructor adds a main
 * camera following a target and a UI root tagged NGUII, and finishes are expected to clear or
 * remove both. Finish<T> builds a trigger with audio and a collider for any finish type, and Car
 * returns the tagged body collider, which Parent maps back to the object holding the car parts.
 * Host.Run advances time so that the tests can check delayed steps on both sides of their
 * deadline.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 12-21: races.</summary>
public class RaceTests : SceneTest
{
	CarCameras cam;
	GameObject ui;

	public RaceTests()
	{
		cam = Add<CarCameras>("Main Camera");
		cam.tag = "MainCamera";
		cam.target = Obj("target").transform;
		ui = Obj("UI Root");
		ui.tag = "NGUII";
	}

	/// <summary>
	/// The fields are set by reflection because T is known only as a MonoBehaviour. Each finish
	/// type must have public EndRoot and NextLevelName fields, or GetField returns null and
	/// SetValue throws.
	/// </summary>
	static T Finish<T>() where T : MonoBehaviour, new()
	{
		var finish = Add<T>("finish");
		finish.gameObject.AddComponent<AudioSource>();
		finish.gameObject.AddComponent<Collider>();
		Set(finish, "EndRoot", Obj("EndRoot", null, false));
		Set(finish, "NextLevelName", "level6");
		return finish;
	}

	static GameObject Parent(Collider car) { return car.transform.parent.gameObject; }

	[Fact]
	public void FinishBrakesTheCarUnlocksTheNextLevelThenShowsTheEndAndRemovesTheCar()
	{
		// The second car entering after the first must be left alone. Only the first car is braked
		// and put in gear 1.
		var finish = Finish<FinishEnter>();
		var car = Car();
		var second = Car("second");
		Host.Frame();
		Enter(finish, car);
		Enter(finish, second);
		Assert.True(finish.audio.isPlaying);
		// Unity's == null is true for a destroyed object, so this checks that the UI root was
		// removed.
		Assert.True(ui == null);
		Assert.Null(cam.target);
		Assert.True(Parent(car).GetComponent<MobileCarController>().brakeButton);
		Assert.Equal(1, Parent(car).GetComponent<Drivetrain>().gear);
		Assert.False(Parent(second).GetComponent<MobileCarController>().brakeButton);
		Assert.Equal(1, PlayerPrefs.GetInt("level6"));
		// EndRoot appears between 1.4 and 1.6 s, and the car is removed between 3.9 and 4.1 s.
		Host.Run(1.4f);
		Assert.False(finish.EndRoot.activeSelf);
		Host.Run(0.2f);
		Assert.True(finish.EndRoot.activeSelf);
		Host.Run(2.3f);
		Assert.True(car);
		Host.Run(0.2f);
		Assert.False(car);
	}

	[Fact]
	public void FinishAsksForAnAdOnEveryThirdFinishFromTheSecond()
	{
		// Each pass uses a new finish and car, and the counts 0,1,1,1,2 show ad requests on
		// finishes 2 and 5.
		var ads = new int[5];
		for (int i = 0; i < 5; i++)
		{
			var finish = Finish<FinishEnter>();
			Host.Frame();
			Enter(finish, Car());
			ads[i] = AndroidAdMobController.instance.interstitialRequests;
		}
		Assert.Equal(new[] { 0, 1, 1, 1, 2 }, ads);
	}

	[Fact]
	public void FinishOnLevel17TakesTheTowedPairAndLeavesTheBrakes()
	{
		// Loading level17 changes the scene name that the finish checks. That finish takes away
		// the towed pair SVAZKA(Clone) within 4.1 s and keeps the car.
		Application.LoadLevel("level17");
		var finish = Finish<FinishEnter>();
		var car = Car();
		var pair = Obj("SVAZKA(Clone)");
		Host.Frame();
		Enter(finish, car);
		Assert.False(Parent(car).GetComponent<MobileCarController>().brakeButton);
		Host.Run(4.1f);
		Assert.False(pair);
		Assert.True(car);
	}

	[Fact]
	public void Level19FinishWarpsTheCameraAndLeavesTheGear()
	{
		var finish = Finish<FinishEnterlev19>();
		var car = Car();
		// Gear 3 is set beforehand so that the check after entry shows this finish does not change
		// it to 1.
		Parent(car).GetComponent<Drivetrain>().gear = 3;
		Host.Frame();
		Enter(finish, car);
		Assert.True(cam.camWarp);
		Assert.Null(cam.target);
		Assert.True(Parent(car).GetComponent<MobileCarController>().brakeButton);
		Assert.Equal(3, Parent(car).GetComponent<Drivetrain>().gear);
		Host.Run(1.6f);
		Assert.True(finish.EndRoot.activeSelf);
		Host.Run(2.5f);
		Assert.False(car);
	}

	ckeck19[] Checkpoints(FinishEnterlev32 finish)
	{
		var checks = new ckeck19[15];
		// The checkpoints are built from 15 down to 1 so that each one can take the collider of
		// the next, already built, one. Only check1 starts enabled, and check15 has no next.
		for (int i = 14; i >= 0; i--)
		{
			checks[i] = Add<ckeck19>("check" + (i + 1));
			checks[i].gameObject.AddComponent<Collider>().enabled = i == 0;
			checks[i].c = i + 1;
			checks[i].Finish = finish.gameObject;
			checks[i].nextCollider = i < 14 ? checks[i + 1].collider : null;
		}
		return checks;
	}

	[Fact]
	public void TimedFinishCompletesOnlyAfterAllCheckpointsInOrder()
	{
		var finish = Finish<FinishEnterlev32>();
		var car = Car("Hummer(Clone)");
		var checks = Checkpoints(finish);
		Host.Frame();
		// Check 2 is still disabled, so Enter delivers nothing and check2 stays false.
		Enter(checks[1], car);
		Assert.False(finish.check2);
		for (int i = 0; i < 14; i++)
		{
			Enter(checks[i], car);
			Assert.False(checks[i].collider.enabled);
			Assert.True(checks[i + 1].collider.enabled);
		}
		// After 14 checkpoints the finish ignores the car and keeps its collider on. The 15th
		// checkpoint completes the chain.
		Enter(finish, car);
		Assert.False(finish.audio.isPlaying);
		Assert.True(finish.collider.enabled);

		Enter(checks[14], car);
		Enter(finish, car);
		Assert.True(finish.audio.isPlaying);
		Assert.Equal(1, Parent(car).GetComponent<Drivetrain>().gear);
		Host.Run(4.1f);
		Assert.True(finish.EndRoot.activeSelf);
		Assert.False(car);
	}

	[Fact]
	public void TimedFinishAfterTheTimerShowsTheErrorEachEntry()
	{
		var finish = Finish<FinishEnterlev32>();
		finish.ErrorPanel = Obj("ErrorPanel", null, false);
		var car = Car("Hummer(Clone)");
		// The checkpoints are all enabled and entered here so that only the expired timer can stop
		// the finish.
		foreach (var check in Checkpoints(finish)) { check.collider.enabled = true; Enter(check, car); }
		Host.Frame();
		finish.gameObject.SendMessage("EndTimer");
		Enter(finish, car);
		Assert.True(finish.ErrorPanel.activeSelf);
		Assert.False(finish.audio.isPlaying);
		// The error panel hides within 3.1 s and shows again on each later entry. The next level
		// is never unlocked.
		Host.Run(3.1f);
		Assert.False(finish.ErrorPanel.activeSelf);
		Enter(finish, car);
		Assert.True(finish.ErrorPanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("level6"));
	}

	[Fact]
	public void CheckpointShowsTheFinishUntilItsCarIsGone()
	{
		var check = Add<checkPoint>("checkPoint");
		check.gameObject.AddComponent<AudioSource>();
		check.finish = Obj("finish", null, false);
		var car = Car();
		Host.Frame();
		Enter(check, car);
		Host.Frame();
		Assert.True(check.audio.isPlaying);
		Assert.True(check.finish.activeSelf);
		// The finish marker is expected to hide only after the frame following the car's
		// destruction.
		Object.Destroy(Parent(car));
		Host.Frame();
		Assert.False(check.finish.activeSelf);
	}

	[Fact]
	public void EndButtonsLoadTheNextLevelOfThatLevelsFinishOrRestart()
	{
		var end = Obj("EndRoot");
		var loadPanel = Obj("loadPanel", null, false);
		loadPanel.AddComponent<zagr>();
		var next = Add<LoadLevelNext>("Next", end);
		next.finEnt = Add<FinishEnter>("finish");
		next.finEnt19 = Add<FinishEnterlev19>("finish19");
		next.finEnt32 = Add<FinishEnterlev32>("finish32");
		next.finEnt.NextLevelName = "level6";
		next.finEnt19.NextLevelName = "level23";
		next.finEnt32.NextLevelName = "level33";
		var restart = Add<LoadLevelNext>("ButtonRestart", end);
		next.loadPanel = restart.loadPanel = loadPanel;
		Host.Frame();
		int step = 0;
		// Each row gives the scene loaded first, the button pressed and the scene expected. Levels
		// 5, 22 and 32 use the next level of FinishEnter, FinishEnterlev19 and FinishEnterlev32,
		// and restart reloads level7.
		foreach (var (level, button, loads) in new[] { ("level5", next, "level6"), ("level22", next, "level23"), ("level32", next, "level33"), ("level7", restart, "level7") })
		{
			Application.LoadLevel(level);
			end.SetActive(true);
			Press(button);
			Assert.Equal(loads, Application.loadedLevelName);
			// Each pass adds two loads, the test's own LoadLevel and the button's.
			Assert.Equal(2 * ++step, Host.loaded.Count);
			Assert.False(end.activeSelf);
			Assert.True(loadPanel.activeSelf);
		}
	}

	[Fact]
	public void CpuFinishReloadsTheSceneUnlessTheCarRemovedItFirst()
	{
		var cpu = Add<finishCPU>("finishCPU");
		cpu.gameObject.AddComponent<Collider>();
		var guard = Add<DestroyOnTriggerEnter20>("guard");
		guard.FinishCPU = Add<finishCPU>("finishCPU20").gameObject;
		var car = Car();
		Host.Frame();
		// Entering the guard removes the finishCPU20 object. The other CPU finish still reloads
		// the current scene, "menu", between 0.4 and 0.6 s.
		Enter(guard, car);
		Assert.False(guard.FinishCPU);
		Enter(cpu, car);
		Host.Run(0.4f);
		Assert.Empty(Host.loaded);
		Host.Run(0.2f);
		Assert.Equal(new[] { "menu" }, Host.loaded);
	}

	[Fact]
	public void GearboxSliderDrivesParksAndIdles()
	{
		var car = Parent(Car());
		var slider = Add<UISlider>("akpp");
		slider.gameObject.AddComponent<AudioSource>();
		var box = slider.gameObject.AddComponent<akpp>();
		box.car = car.GetComponent<Drivetrain>();
		box.carcont = car.GetComponent<MobileCarController>();
		box.tormoz = Obj("tormoz", null, false);
		Host.Frame();
		// Value 1 selects gear 1 with both brakes and the brake marker on. Values 0.5 and 0.3
		// select gear 0 with them off, and value 0 selects gear 2.
		slider.value = 1;
		Assert.True(slider.audio.isPlaying);
		Assert.Equal(1, box.car.gear);
		Assert.True(box.carcont.brakeButton && box.carcont.handbrakeButton && box.tormoz.activeSelf);
		slider.value = 0.5f;
		Assert.Equal(0, box.car.gear);
		Assert.False(box.carcont.brakeButton || box.carcont.handbrakeButton || box.tormoz.activeSelf);
		slider.value = 0.3f;
		Assert.Equal(0, box.car.gear);
		slider.value = 0;
		Assert.Equal(2, box.car.gear);
	}

	[Fact]
	public void TrackZonesChangeTheCarWhileInside()
	{
		var body = Car();
		var car = Parent(body);
		var mud = Add<bolotoCube>("boloto");
		// Inside the mud the torque halves from 400 to 200 and the drag is 1. Leaving restores 400
		// and 0.
		Enter(mud, body);
		Assert.Equal(200, car.GetComponent<Drivetrain>().maxTorque);
		Assert.Equal(1, car.rigidbody.drag);
		Exit(mud, body);
		Assert.Equal(400, car.GetComponent<Drivetrain>().maxTorque);
		Assert.Equal(0, car.rigidbody.drag);

		var carousel = Add<Rigidbody>("carousel");
		carousel.gameObject.AddComponent<carouselCollider>();
		Host.Frame();
		Assert.Equal(0.0001f, carousel.mass);
		Enter(carousel, body);
		Assert.Equal(0.5f, carousel.mass);
		Exit(carousel, body);
		Assert.Equal(0.0001f, carousel.mass);

		var cog = car.GetComponent<CarDynamics>().centerOfMass;
		cog.localPosition = new Vector3(0.3f, 0.2f, 0.1f);
		// The trampoline sets the centre of mass to 0, 0.2, -0.9 and restores it between 2.4 and
		// 2.6 s after the exit. Entering again during that wait still ends restored.
		var trampoline = Add<cubeTrump14>("trump");
		Enter(trampoline, body);
		Assert.Equal(new Vector3(0, 0.2f, -0.9f), cog.localPosition);
		Exit(trampoline, body);
		Host.Run(2.4f);
		Assert.Equal(-0.9f, cog.localPosition.z);
		Host.Run(0.2f);
		Assert.Equal(new Vector3(0.3f, 0.2f, 0.1f), cog.localPosition);
		Enter(trampoline, body);
		Exit(trampoline, body);
		Host.Run(1);
		Enter(trampoline, body);
		Exit(trampoline, body);
		Host.Run(2.6f);
		Assert.Equal(new Vector3(0.3f, 0.2f, 0.1f), cog.localPosition);

		var splash = Add<cubeSplash>("cubeSplash");
		splash.splash = Obj("splash", null, false);
		Enter(splash, body);
		Assert.True(splash.splash.activeSelf);
	}

	[Fact]
	public void CameraHeadlightsAndAnimationFollowTheScene()
	{
		var between = Add<CubCam17>("cam17");
		between.car1 = Obj("car1").transform;
		between.car2 = Obj("car2").transform;
		// car1 is at the origin, so the camera is expected at the midpoint 5,0,2.
		between.car2.position = new Vector3(10, 0, 4);
		var dayLights = Add<fari>("fari");
		var ball = Add<Animation>("ball");
		ball.gameObject.AddComponent<bolanimspeed>().speed = 0.3f;
		Host.Frame();
		Assert.Equal(new Vector3(5, 0, 2), between.transform.position);
		// In the menu scene the lights destroy themselves, while in level9 they stay.
		Assert.False(dayLights);
		Assert.Equal(0.3f, ball["Take 001"].speed);
		Assert.True(ball.isPlaying);

		Application.LoadLevel("level9");
		var nightLights = Add<fari>("fari");
		Host.Frame();
		Assert.True(nightLights);
	}

	[Fact]
	public void EscapeInABattlePressesNext()
	{
		var escape = Add<EscapeBattle>("escape");
		// ICQUIT stands in as the Next button, so a quit proves that Escape pressed it.
		escape.bNext = Add<ICQUIT>("bNext").gameObject;
		Host.Frame();
		Escape();
		Assert.True(Host.quit);
	}
}
