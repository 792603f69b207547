/*
 * Exercises the main-menu scripts: level-page buttons, Escape handling, level locks, the menu
 * camera, name and balance labels, and the quit and scene-loading buttons. The constructor makes
 * Panel1, PanelLevels and a sound source that every test shares, and Back wires a back button to
 * them and to the ten pages. Each test builds its objects as a loaded scene would and runs
 * Host.Frame once before pressing anything. It then sends presses or Escape and checks which
 * panels are active, along with Host.loaded and Host.quit.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1-8: the menu and level select.</summary>
public class MenuTests : SceneTest
{
	/// <summary>
	/// panel1 is the menu panel that leaving the level pages should show again, and levels is the
	/// parent of the ten page objects.
	/// </summary>
	GameObject panel1, levels;
	AudioSource sound;

	public MenuTests()
	{
		panel1 = Obj("Panel1");
		levels = Obj("PanelLevels");
		// Buttons receive the object named soundBman through WirePages, not this AudioSource, so
		// tests check sound.isPlaying to see whether a press played it.
		sound = Add<AudioSource>("soundBman");
	}

	/// <summary>
	/// Each call adds a new button object wired to all ten pages, the sound and both panels, so a
	/// test can build a fresh one for every press.
	/// </summary>
	ButtonBackMenu Back(string name, GameObject parent, GameObject[] pages)
	{
		var back = Add<ButtonBackMenu>(name, parent);
		WirePages(back, pages, sound);
		back.Panel1 = panel1;
		back.PanelLevels = levels;
		return back;
	}

	[Fact]
	public void LevelPagesTurnOneAtATimeAndBackLeavesFromPageOne()
	{
		// Page 1 is shown alone, so ten forward presses walk pages 2 to 10 and then hit the last
		// page.
		var pages = Pages(levels, 1);
		var forward = Add<ButtonForwardLevels>("ButtonForwardLevels", levels);
		WirePages(forward, pages, sound);
		Back("ButtonBackMenu", levels, pages);
		Host.Frame();
		Assert.False(panel1.activeSelf);
		for (int page = 2; page <= 10; page++)
		{
			Press(forward);
			Assert.Equal(new[] { page }, Shown(pages));
		}
		// Stopping the sound first means the isPlaying check below proves that the press on page
		// 10 still played it, even though the page stays at 10.
		sound.Stop();
		Press(forward);
		Assert.Equal(new[] { 10 }, Shown(pages));
		Assert.True(sound.isPlaying);
		for (int page = 9; page >= 1; page--)
		{
			Press(Back("ButtonBackMenu", levels, pages));
			Assert.Equal(new[] { page }, Shown(pages));
		}
		// A back press on page 1 is expected to close the level panel and reopen Panel1, not step
		// to another page.
		Press(Back("ButtonBackMenu", levels, pages));
		Assert.False(levels.activeSelf);
		Assert.True(panel1.activeSelf);
	}

	[Fact]
	public void BonusBackButtonLeavesFromAnyPage()
	{
		// Starting on page 4 shows that the bonus back button leaves at once instead of stepping
		// down through the pages.
		var pages = Pages(levels, 4);
		var bonus = Back("ButtonBackBonus", levels, pages);
		Host.Frame();
		Press(bonus);
		Assert.False(levels.activeSelf);
		Assert.True(panel1.activeSelf);
	}

	[Fact]
	public void EscapeClosesBackThenWelcomeThenBonusThenQuits()
	{
		var pages = Pages(levels, 2);
		var welcome = Obj("welcome");
		var bonusPanel = Obj("PanelBonus", null, false);
		var escape = Add<escapeMenu>("escape");
		escape.welcome = welcome;
		escape.bBack = Back("ButtonBackMenu", levels, pages).gameObject;
		escape.bBackBonus = Back("ButtonBackBonus", bonusPanel, pages).gameObject;
		Host.Frame();
		// With page 2 shown, Escape behaves like the back button and lands on page 1 while welcome
		// stays open.
		Escape();
		Assert.Equal(new[] { 1 }, Shown(pages));
		Assert.True(welcome.activeSelf);

		// Once the level panel is closed, the next Escape is expected to close welcome.
		levels.SetActive(false);
		Escape();
		Assert.False(welcome.activeSelf);

		// With the bonus panel open, Escape goes through bBackBonus and returns to Panel1 without
		// quitting.
		bonusPanel.SetActive(true);
		Assert.False(panel1.activeSelf);
		Escape();
		Assert.True(panel1.activeSelf);
		Assert.False(Host.quit);

		// Quitting is expected only when none of the panels is open.
		bonusPanel.SetActive(false);
		Escape();
		Assert.True(Host.quit);
	}

	[Fact]
	public void OpenLevelEntersAndLockedLevelLoadsNothing()
	{
		// Only level2 and bonus1 are unlocked. level3 and bonus2 have no key and read as locked.
		PlayerPrefs.SetInt("level2", 1);
		PlayerPrefs.SetInt("bonus1", 1);
		var loadPanel = Obj("loadPanel", null, false);
		loadPanel.AddComponent<zagr>();
		// Each button gets a child lock object named zamok. Bonus locks also get the prefs key
		// that they check.
		LevelEnter Button(string name, bool bonus, string prefsname)
		{
			var button = bonus ? Add<LevelEnterBonus>(name) : Add<LevelEnter>(name);
			button.loadPanel = loadPanel;
			if (bonus) Add<disableZamokBonus>("zamok", button.gameObject).prefsname = prefsname;
			else Add<disableZamok>("zamok", button.gameObject);
			return button;
		}
		var open = Button("level2", false, null);
		var locked = Button("level3", false, null);
		var bonusOpen = Button("bonusLevel1", true, "bonus1");
		var bonusLocked = Button("bonusLevel2", true, "bonus2");
		Host.Frame();
		// A child count of 0 means the lock removed itself for an unlocked level, and a count of 1
		// means the lock remains.
		Assert.Equal(0, open.transform.childCount);
		Assert.Equal(0, bonusOpen.transform.childCount);
		Assert.Equal(1, locked.transform.childCount);

		Press(locked);
		Press(bonusLocked);
		Assert.Empty(Host.loaded);
		Assert.False(loadPanel.activeSelf);

		// Host.loaded records scene names in load order, so two presses on open buttons leave
		// exactly these two entries.
		Press(open);
		Assert.True(loadPanel.activeSelf);
		Press(bonusOpen);
		Assert.Equal(new[] { "level2", "bonusLevel1" }, Host.loaded);
	}

	[Fact]
	public void MenuCameraOrbitsItsTargetAndAsksForAnAdEveryFifthLoad()
	{
		// The target sits 10 units ahead. A 10 degree orbit puts the camera at about x = -1.74, z
		// = 0.15, and atan2(1.74, 9.85) gives back 10 degrees.
		var target = Obj("target").transform;
		target.position = new Vector3(0, 0, 10);
		var cam = Add<CamMenu>("Main Camera");
		cam.target = target;
		cam.speedMod = 1;
		Host.Frame(0.5f);
		// Start looks at the target, then the first frame turns the camera 10 degrees about it.
		Assert.Equal(10, Vector3.Distance(cam.transform.position, target.position), 3);
		Assert.Equal(10, Quaternion.Angle(Quaternion.identity, cam.transform.rotation), 2);
		Assert.Equal(10 * Mathf.Deg2Rad, System.Math.Atan2(-cam.transform.position.x, 10 - cam.transform.position.z), 3);

		var ads = new System.Collections.Generic.List<int>();
		// Load 1 was the camera above. The counts 1,1,1,1,2 for loads 2 to 6 show that loads 1 and
		// 6 asked for an ad, five loads apart.
		for (int load = 2; load <= 6; load++)
		{
			Add<CamMenu>("Main Camera").target = target;
			Host.Frame();
			ads.Add(AndroidAdMobController.instance.interstitialRequests);
		}
		Assert.Equal(new[] { 1, 1, 1, 1, 2 }, ads);
	}

	[Fact]
	public void PlayerNameShowsAndPressOpensWelcome()
	{
		PlayerPrefs.SetString("PlayerName", "Ann");
		var parent = Obj("PanelName");
		var welcome = Obj("welcome", null, false);
		var label = Add<UILabel>("name", parent);
		var player = label.gameObject.AddComponent<PlayerNameOnEnab>();
		player.parent = parent;
		player.welcome = welcome;
		Host.Frame();
		Assert.Equal("Ann", label.text);
		Press(player);
		Assert.True(welcome.activeSelf);
		Assert.False(parent.activeSelf);
		// soundBman is not assigned yet, so the press must not play anything.
		Assert.False(sound.isPlaying);

		player.soundBman = sound.gameObject;
		parent.SetActive(true);
		Press(player);
		Assert.True(sound.isPlaying);
	}

	[Fact]
	public void BalanceReadsLocalScores()
	{
		var label = Add<UILabel>("points");
		label.gameObject.AddComponent<PlayerPointsMenu>();
		Host.Frame();
		Assert.Equal("$ 0", label.text);
		PlayerPrefs.SetInt("LocalScores", 250);
		// The label is refreshed by toggling it off and on, because the test expects the value to
		// be read when the object is enabled.
		label.gameObject.SetActive(false);
		label.gameObject.SetActive(true);
		Assert.Equal("$ 250", label.text);
	}

	[Fact]
	public void QuitButtonQuitsOnPress()
	{
		var quit = Add<ICQUIT>("quit");
		Host.Frame();
		// A release, OnPress with false, must not quit. Only a press with true does.
		quit.gameObject.SendMessage("OnPress", false);
		Assert.False(Host.quit);
		Press(quit);
		Assert.True(Host.quit);
	}

	[Fact]
	public void SceneButtonsLoadDragAndMenu()
	{
		var drag = Add<startDrag>("drag");
		var exit = Add<buttonExit>("exit");
		Host.Frame();
		drag.gameObject.SendMessage("OnClick");
		exit.gameObject.SendMessage("OnClick");
		// Escape in this scene adds a second "menu" load after buttonExit's.
		Escape();
		Assert.Equal(new[] { "drag", "menu", "menu" }, Host.loaded);
	}
}
