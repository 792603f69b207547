using System.Linq;
using UnityEngine;

// The engine stand-in is static state: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts an empty scene with no PlayerPrefs and builds its objects as a loaded scene wires
/// them; frames run through Host, presses and triggers come as NGUI and physics send them.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.NewScene("menu");
		PlayerPrefs.DeleteAll();
	}

	protected static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	protected static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>Sets a public field as the scene's inspector would.</summary>
	protected static void Set(object script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	protected static void Press(Component button) { button.gameObject.SendMessage("OnPress", true); }

	/// <summary>As physics does, a trigger whose collider is disabled gets no contact.</summary>
	protected static void Enter(Component trigger, Collider car)
	{
		if (!trigger.collider || trigger.collider.enabled) trigger.gameObject.SendMessage("OnTriggerEnter", car);
	}

	protected static void Exit(Component trigger, Collider car) { trigger.gameObject.SendMessage("OnTriggerExit", car); }

	protected static void Escape()
	{
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
	}

	/// <summary>A car: the parent holds the physics package's parts, its child collider is tagged "Car".</summary>
	protected static Collider Car(string name = "car")
	{
		var car = Obj(name);
		car.AddComponent<Drivetrain>().maxTorque = 400;
		car.AddComponent<MobileCarController>();
		car.AddComponent<Rigidbody>();
		car.AddComponent<CarDynamics>().centerOfMass = Obj("cog", car).transform;
		var body = Add<Collider>("body", car);
		body.tag = "Car";
		return body;
	}

	/// <summary>The level pages: PanelLevels holding pages 1 to 10, page shown alone.</summary>
	protected static GameObject[] Pages(GameObject levels, int shown)
	{
		return Enumerable.Range(1, 10).Select(i => Obj("PanelLevels" + i, levels, i == shown)).ToArray();
	}

	protected static void WirePages(object button, GameObject[] pages, AudioSource sound)
	{
		for (int i = 1; i <= 10; i++) Set(button, "PanelLevels" + i, pages[i - 1]);
		Set(button, "soundBman", sound.gameObject);
	}

	protected static int[] Shown(GameObject[] pages)
	{
		return Enumerable.Range(1, 10).Where(i => pages[i - 1].activeSelf).ToArray();
	}
}
