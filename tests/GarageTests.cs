/*
 * Builds small garage scenes from the game's scripts and checks them frame by frame through Host.
 * The tests cover car buttons coloured and pressed by unlock state, stat bars easing toward the
 * car the carousel centres, and items shown, turned and reset by their place. Each test makes its
 * own objects with the base class's helpers, then drives frames with Host.Frame or Host.Run.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 9-11: the garage.</summary>
public class GarageTests : SceneTest
{
	[Fact]
	public void OpenCarHandsItselfToTheCameraAndLockedCarOnlySounds()
	{
		PlayerPrefs.SetInt("level5", 1);
		var levels = Obj("PanelLevels", null, false);
		var cam = Add<CamMenu>("Main Camera");
		cam.tag = "MainCamera";
		cam.target = Obj("target").transform;
		cam.PanelLevels = levels;
		var garage = Obj("PanelGarage");
		var grid = Obj("grid", Obj("scroll", garage));
		startGaragePress Button(string name)
		{
			var button = Add<startGaragePress>(name, grid);
			button.backGR = button.gameObject.AddComponent<UISprite>();
			button.gameObject.AddComponent<AudioSource>();
			return button;
		}
		var first = Button("1");
		var second = Button("2");
		var third = Button("3");
		var eighth = Button("8");
		// One frame wakes and starts the scripts before the colours are read.
		Host.Frame();
		var green = new Color(0, 1, 0, 0.3f);
		var red = new Color(1, 0, 0, 0.5f);
		// Color equality is exact in this host, so every component must match, e.g. alpha 0.3 for
		// open buttons and 0.5 for locked ones.
		Assert.Equal(new[] { green, green, red, red }, new[] { first.backGR.color, second.backGR.color, third.backGR.color, eighth.backGR.color });

		Press(third);
		Assert.True(third.audio.isPlaying);
		Assert.True(garage.activeSelf);
		Assert.False(levels.activeSelf);

		Press(second);
		Assert.False(second.audio.isPlaying);
		Assert.False(garage.activeSelf);
		Assert.True(levels.activeSelf);
	}

	UISlider Bar(string name, UICenterOnChild carousel)
	{
		var bar = Add<UISlider>(name);
		bar.gameObject.AddComponent<ProgressLerp>().scriptGrid = carousel;
		return bar;
	}

	[Fact]
	public void StatBarsFillTowardTheCentredCar()
	{
		var carousel = Add<UICenterOnChild>("grid");
		Obj("Item1", carousel.gameObject).transform.position = new Vector3(-1, 0, 0);
		var item2 = Obj("Item2", carousel.gameObject).transform;
		// Item2 at x 0.1 is nearer the grid's x 0 than Item1 at -1, so the carousel centres Item2.
		item2.position = new Vector3(0.1f, 0, 0);
		var power = Bar("PBpower", carousel);
		var weight = Bar("PBweight", carousel);
		Host.Run(1);
		Assert.Equal(0.25f, power.value, 3);
		Assert.Equal(0.35f, weight.value, 3);
		Host.Run(2);
		Assert.Equal(0.5f, power.value, 3);

		// Moving Item2 to x 2 leaves Item1, at distance 1, as the nearest child.
		item2.position = new Vector3(2, 0, 0);
		power.GetComponent<ProgressLerp>().nullProgress();
		Host.Frame(0.2f);
		Assert.Equal("Item1", carousel.closestName);
		Assert.Equal(0.02f, power.value, 3);
	}

	[Fact]
	public void StatBarsIgnoreItemsOutsideTheSeven()
	{
		var carousel = Add<UICenterOnChild>("grid");
		Obj("Item8", carousel.gameObject);
		var grip = Bar("PBgrip", carousel);
		Host.Run(1);
		// 0 is the bar's starting value, so the bar never moved.
		Assert.Equal(0, grip.value);
	}

	[Fact]
	public void ItemShowsNearTheCentreTurnsAndResetsWhenEnabled()
	{
		var item = Obj("Item1");
		var visual = Obj("visual", item);
		item.AddComponent<ItemPosition>().childItem = visual;
		item.AddComponent<rotateItemGarage>().startRotY = 30;
		item.transform.position = new Vector3(0.9f, 0, 0);
		Host.Frame(1);
		Assert.True(visual.activeSelf);
		// Starting from startRotY 30, the item reads 33 degrees after one frame of 1 s.
		Assert.Equal(33, item.transform.localEulerAngles.y, 3);

		item.transform.position = new Vector3(-0.95f, 0, 0);
		Host.Frame();
		Assert.False(visual.activeSelf);
		// Deactivating and reactivating the item calls OnDisable and then OnEnable on its scripts,
		// after which the y angle reads 30 again.
		item.SetActive(false);
		item.SetActive(true);
		Assert.Equal(30, item.transform.localEulerAngles.y, 3);
	}
}
