// Stand-in for the NGUI classes the scripts use: widgets and panels (state only), buttons and event
// triggers run by the OnClick and OnHover messages, EventDelegate, SpringPanel and NGUITools.AddWidget.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;
	public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }
	public static void Execute(List<EventDelegate> list)
	{
		// A null list throws here, where NGUI's Execute does nothing; the list is copied first, so
		// a called method may change it.
		foreach (EventDelegate d in list.ToArray()) Engine.Call(d.target, d.methodName, new object[0]);
	}
}

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
	/// <summary>
	/// Width and height start at 0 in this stub, where NGUI's widgets start at 100.
	/// </summary>
	public int depth, width, height;
	public void SetDimensions(int w, int h) { width = w; height = h; }
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UITexture : UIWidget
{
	public Material material;
}

public class UIPanel : MonoBehaviour
{
	public int depth;
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	void OnClick() { EventDelegate.Execute(onClick); }
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>(), onHoverOver = new List<EventDelegate>(), onHoverOut = new List<EventDelegate>();
	void OnClick() { EventDelegate.Execute(onClick); }
	void OnHover(bool isOver) { EventDelegate.Execute(isOver ? onHoverOver : onHoverOut); }
}

// Moves a panel's localPosition to the target over the next frames, faster at a higher strength.
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, strength * Time.deltaTime * 2f);
		if (Vector3.Distance(transform.localPosition, target) < 0.5f) { transform.localPosition = target; enabled = false; }
	}
}

public static class NGUITools
{
	public static T AddWidget<T>(GameObject go) where T : UIWidget, new()
	{
		GameObject child = new GameObject(typeof(T).Name);
		child.transform.parent = go.transform;
		return child.AddComponent<T>();
	}
}
