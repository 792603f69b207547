// Stand-in for NGUI (not NGUI): the widgets the game's menus use, with only the members they call.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public float fillAmount = 1;
}

public class UIProgressBar : MonoBehaviour
{
	/// <summary>The bar whose onChange runs now.</summary>
	public static UIProgressBar current;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue;

	public float value
	{
		get { return mValue; }
		set
		{
			value = Mathf.Clamp01(value);
			if (mValue == value) return;
			mValue = value;
			var last = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = last;
		}
	}
}

public class UISlider : UIProgressBar { }

public class EventDelegate
{
	public delegate void Callback();
	Callback callback;

	public static void Add(List<EventDelegate> list, Callback callback) { list.Add(new EventDelegate { callback = callback }); }
	public static void Execute(List<EventDelegate> list) { foreach (var d in list.ToArray()) d.callback(); }
}

public class UICenterOnChild : MonoBehaviour
{
	/// <summary>The name of the child nearest the carousel's centre, as the control centres it.</summary>
	public string closestName
	{
		get
		{
			Transform closest = null;
			for (int i = 0; i < transform.childCount; i++)
			{
				var child = transform.GetChild(i);
				if (closest == null || System.Math.Abs(child.position.x - transform.position.x) < System.Math.Abs(closest.position.x - transform.position.x))
					closest = child;
			}
			return closest == null ? null : closest.name;
		}
	}
}
