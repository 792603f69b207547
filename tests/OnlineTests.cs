/*
 * Tests score saving, the syncing and start lights of the two-player drag race, and the Play
 * service connection. Copy builds an object with a NetworkView of a given id and owner flag, so
 * two copies with one id stand for the same object on two machines. Tests move or fill the owner
 * copy, run frames, and check what reaches the other copy. Each test starts from an empty scene
 * and cleared PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 22-25: scores, the two-player drag race and the Play service.</summary>
public class OnlineTests : SceneTest
{
	[Fact]
	public void ScoreIsStoredAndSentOnlyWhenItIsANumber()
	{
		var send = Add<sendScoreB>("send");
		send.HighScoresB = Add<HighScores_cs>("board");
		send.nameB = Add<UILabel>("name");
		send.scoreB = Add<UILabel>("score");
		send.nameB.text = "Ann";
		send.scoreB.text = "120";
		Host.Frame();
		// The score label's text is parsed as a number, stored under LS, and sent once to the
		// board together with the name.
		Press(send);
		Assert.Equal(120, PlayerPrefs.GetInt("LS"));
		Assert.Equal(new[] { "Ann", "120" }, send.HighScoresB.sent.Single());

		send.scoreB.text = "12a";
		// "12a" throws FormatException and leaves the board with its single earlier entry.
		Assert.Throws<FormatException>(() => Press(send));
		Assert.Single(send.HighScoresB.sent);
	}

	/// <summary>
	/// The object is tagged with its name, and T is added after the NetworkView so that it can use
	/// that view.
	/// </summary>
	static T Copy<T>(string name, int viewID, bool mine) where T : MonoBehaviour, new()
	{
		var view = Add<NetworkView>(name);
		view.viewID = viewID;
		view.isMine = mine;
		view.tag = name;
		return view.gameObject.AddComponent<T>();
	}

	[Fact]
	public void OwnerSendsMovesAndTurnsOfAtLeastTheStepToTheOtherCopy()
	{
		var owner = Copy<PlayerSync>("player", 7, true);
		var copy = Copy<PlayerSync>("player", 7, false);
		owner.transform.position = new Vector3(1, 0, 0);
		Host.Frame();
		// After one frame the copy that the view does not own is expected to be disabled and
		// placed where the owner is.
		Assert.False(copy.enabled);
		Assert.Equal(new Vector3(1, 0, 0), copy.transform.position);

		// A 0.05 move and a 4 degree turn are too small to send, so the copy keeps the position
		// 3,0,0 set on it here.
		owner.transform.position = new Vector3(1.05f, 0, 0);
		owner.transform.rotation = Quaternion.Euler(0, 4, 0);
		copy.transform.position = new Vector3(3, 0, 0);
		Host.Frame();
		Assert.Equal(new Vector3(3, 0, 0), copy.transform.position);

		// A 6 degree turn is sent. A move to 1.2 is 0.2 from the last position sent, 1, so it is
		// sent as well.
		owner.transform.rotation = Quaternion.Euler(0, 6, 0);
		Host.Frame();
		Assert.Equal(6, copy.transform.rotation.eulerAngles.y, 3);
		owner.transform.position = new Vector3(1.2f, 0, 0);
		Host.Frame();
		Assert.Equal(new Vector3(1.2f, 0, 0), copy.transform.position);
	}

	[Fact]
	public void ClientComingInStartsTheLightsAndThenBothPlayersMayMove()
	{
		svetoforDrag Lights() { var l = Copy<svetoforDrag>("svetofor", 20, true); l.gameObject.AddComponent<UISprite>(); l.gameObject.AddComponent<AudioSource>(); return l; }
		var lights = Lights();
		var clientLights = Lights();
		// Each machine has its own server copy with view 10, owned on one side only, and each has
		// its own wait object, move panel and lights.
		server Server(bool mine, svetoforDrag machineLights)
		{
			var s = Copy<server>("playerServer", 10, mine);
			s.wait = Obj("wait");
			s.PanelMove = Obj("PanelMove", null, false);
			s.svetofor = machineLights.gameObject;
			return s;
		}
		var onServer = Server(true, lights);
		var onClient = Server(false, clientLights);
		var player = Copy<client>("playerClient", 30, true);
		player.PanelMove = Obj("PanelMove", null, false);
		var sprite = lights.GetComponent<UISprite>();
		var changes = new List<(float time, float fill)>();
		float moved = 0;
		// 160 frames of 0.05 s cover 8 s. Each change of fill is logged with its time, and moved
		// records when all three move panels are first open.
		for (int i = 0; i < 160; i++)
		{
			Host.Frame(0.05f);
			if (changes.Count == 0 || changes.Last().fill != sprite.fillAmount) changes.Add((Time.time, sprite.fillAmount));
			if (sprite.fillAmount == 0.382f) Assert.True(lights.audio.isPlaying);
			if (moved == 0 && player.PanelMove.activeSelf && onServer.PanelMove.activeSelf && onClient.PanelMove.activeSelf) moved = Time.time;
		}
		// The wait objects are expected to be destroyed, which Unity's null check reports as
		// false.
		Assert.False(onServer.wait || onClient.wait);
		var fills = changes.Select(c => c.fill).ToArray();
		// The lights rise through 0.382 and 0.673 to 1, then go dark again. The first rise is
		// expected 1.5 to 1.6 s after start.
		Assert.Equal(new[] { 0f, 0.382f, 0.673f, 1f, 0f }, fills.Take(5));
		Assert.InRange(changes[1].time, 1.5f, 1.6f);
		for (int step = 2; step <= 3; step++)
			Assert.InRange(changes[step].time - changes[step - 1].time, 0.99f, 2.06f);
		// Either player's lights may reach 1 first; the other's follows a frame later.
		Assert.InRange(changes[3].time - moved, -0.01f, 0.06f);
		Assert.Equal(0f, fills.Last());
		Assert.Equal(0f, clientLights.GetComponent<UISprite>().fillAmount);
	}

	[Fact]
	public void LightsSendOnlyRisesOfATenth()
	{
		var lights = Copy<svetoforDrag>("svetofor", 20, true).gameObject.AddComponent<UISprite>();
		var copy = Copy<svetoforDrag>("svetofor", 20, false).gameObject.AddComponent<UISprite>();
		Host.Frame();
		// A 0.05 rise is under a tenth and is not sent. A 0.15 rise is.
		lights.fillAmount = 0.05f;
		Host.Frame();
		Assert.Equal(0, copy.fillAmount);
		lights.fillAmount = 0.15f;
		Host.Frame();
		Assert.Equal(0.15f, copy.fillAmount);
	}

	[Fact]
	public void ClickConnectsToThePlayServiceWhichAnswersConnected()
	{
		var example = Add<JSUseExample>("PlayServiceExample");
		example.gameObject.AddComponent<PlayService>();
		var log = new StringWriter();
		var console = Console.Out;
		// Console output is captured to find the event text and is always restored in finally,
		// even if a frame throws.
		Console.SetOut(log);
		try
		{
			Host.Frame();
			Host.Click("Click");
			Host.Frame();
		}
		finally { Console.SetOut(console); }
		Assert.Contains("Player Connected Event received", log.ToString());
	}
}
