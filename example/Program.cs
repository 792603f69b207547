// The start: Unity would load the menu scene; here the host builds it from the game's scripts as the
// scene wires them, presses its buttons, then builds the opened level and drives a car over the finish.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Creates a named object, parents it when a live parent is given, and sets its active state.
	/// As this runs outside a frame, scripts added to it later wake at the next Host frame or on
	/// activation.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Sends OnPress(true) as NGUI does for a click. Send skips objects that are not active in the
	/// hierarchy and logs an error when no script takes the message.
	/// </summary>
	static void Press(Component button) { button.gameObject.SendMessage("OnPress", true); }

	static void Main()
	{
		Host.NewScene("menu");
		// Only level1 is stored as 1; level2 stays unset, so PlayerPrefs.GetInt reads 0 for it.
		PlayerPrefs.SetInt("level1", 1);
		var panel1 = Obj("Panel1");
		var levels = Obj("PanelLevels");
		// Ten pages under PanelLevels, named PanelLevels1 to PanelLevels10, with only the first
		// active.
		var pages = Enumerable.Range(1, 10).Select(i => Obj("PanelLevels" + i, levels, i == 1)).ToArray();
		var sound = Obj("soundBman");
		sound.AddComponent<AudioSource>();
		var forward = Obj("ButtonForwardLevels", levels).AddComponent<ButtonForwardLevels>();
		var back = Obj("ButtonBackMenu", levels).AddComponent<ButtonBackMenu>();
		// Each of the two scripts needs public fields PanelLevels1 to PanelLevels10. A missing one
		// makes GetField return null, and the SetValue call then throws.
		for (int i = 1; i <= 10; i++)
			foreach (var button in new MonoBehaviour[] { forward, back })
				button.GetType().GetField("PanelLevels" + i).SetValue(button, pages[i - 1]);
		forward.soundBman = back.soundBman = sound;
		back.Panel1 = panel1;
		back.PanelLevels = levels;
		var loadPanel = Obj("loadPanel", null, false);
		loadPanel.AddComponent<zagr>();
		LevelEnter Level(string name)
		{
			var button = Obj(name, pages[0]).AddComponent<LevelEnter>();
			button.loadPanel = loadPanel;
			Obj("zamok", button.gameObject).AddComponent<disableZamok>();
			return button;
		}
		var open = Level("level1");
		var locked = Level("level2");
		var cam = Obj("Main Camera").AddComponent<CamMenu>();
		cam.target = Obj("target").transform;
		cam.target.position = new Vector3(0, 0, 10);
		var points = Obj("points").AddComponent<UILabel>();
		points.gameObject.AddComponent<PlayerPointsMenu>();
		// Lists the numbers of the active pages, e.g. "page 1" while only the first is shown.
		string Page() { return "page " + string.Join(",", Enumerable.Range(1, 10).Where(i => pages[i - 1].activeSelf)); }

		// Ten frames of 0.1 s. The first frame wakes and starts every script on an active object.
		Host.Run(1);
		Console.WriteLine("menu: " + Page() + ", Panel1 shown " + panel1.activeSelf + ", balance " + points.text);
		Console.WriteLine("camera after 1 s at " + cam.transform.position + ", ads asked " + AndroidAdMobController.instance.interstitialRequests);
		Console.WriteLine("locks: level1 open " + open.can + ", level2 open " + locked.can);
		Press(forward);
		Console.WriteLine("forward: " + Page());
		Press(back);
		Console.WriteLine("back: " + Page());
		Press(locked);
		Console.WriteLine("locked level2 pressed: scene " + Application.loadedLevelName);
		Press(open);
		Console.WriteLine("level1 pressed: load panel shown " + loadPanel.activeSelf + ", scene " + Application.loadedLevelName);

		// Destroys every menu object but keeps PlayerPrefs, so the level scene starts empty under
		// the loaded name.
		Host.NewScene(Application.loadedLevelName);
		var carCam = Obj("Main Camera").AddComponent<CarCameras>();
		carCam.tag = "MainCamera";
		var car = Obj("car");
		car.AddComponent<Drivetrain>().gear = 2;
		car.AddComponent<MobileCarController>();
		carCam.target = car.transform;
		var body = Obj("body", car).AddComponent<Collider>();
		body.tag = "Car";
		Obj("UI Root").tag = "NGUII";
		var finish = Obj("finish").AddComponent<FinishEnter>();
		finish.gameObject.AddComponent<AudioSource>();
		finish.gameObject.AddComponent<Collider>();
		finish.EndRoot = Obj("EndRoot", null, false);
		finish.NextLevelName = "level2";
		// Next sits under the inactive EndRoot, so pressing it does nothing until EndRoot is
		// shown.
		var next = Obj("Next", finish.EndRoot).AddComponent<LoadLevelNext>();
		next.finEnt = finish;
		// A new load panel, because the menu's panel went with the old scene.
		next.loadPanel = Obj("loadPanel", null, false);
		next.loadPanel.AddComponent<zagr>();

		Host.Run(1);
		// Plays the physics trigger's part: the car's body collider is passed as the entering
		// collider.
		finish.gameObject.SendMessage("OnTriggerEnter", body);
		Console.WriteLine(Application.loadedLevelName + " finished: brakes " + car.GetComponent<MobileCarController>().brakeButton + ", gear " + car.GetComponent<Drivetrain>().gear + ", level2 unlocked " + (PlayerPrefs.GetInt("level2") == 1) + ", UI root gone " + (GameObject.FindGameObjectWithTag("NGUII") == null));
		Host.Run(4);
		// car == null uses Object's operator, which is true once the car is destroyed.
		Console.WriteLine("4 s later: end panel shown " + finish.EndRoot.activeSelf + ", car gone " + (car == null));
		Press(next);
		Console.WriteLine("Next pressed: scene " + Application.loadedLevelName);
	}
}
