using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scenes of the project's scripts on the Unity stand-in; each test starts from a reset
/// engine and runs frames of 0.02 s.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
	}

	protected static GameObject Obj(string name = "obj", params Type[] components)
	{
		return new GameObject(name, components);
	}

	protected static T Add<T>(string name = "obj") where T : Component, new()
	{
		return Obj(name).AddComponent<T>();
	}

	protected static GameObject Child(GameObject parent, string name = "child", params Type[] components)
	{
		GameObject child = Obj(name, components);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Runs the frames of that much game time.
	/// </summary>
	protected static void Run(float seconds)
	{
		for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--)
		{
			Engine.Frame(0.02f);
		}
	}

	/// <summary>
	/// An object with GameDialogs and its three panels, hidden.
	/// </summary>
	protected static GameDialogs Dialogs(string tag = "MainCamera")
	{
		GameDialogs dialogs = Add<GameDialogs>("dialogs");
		dialogs.tag = tag;
		dialogs.failedPanel = Hidden("failed");
		dialogs.successPanel = Hidden("success");
		dialogs.timesUpPanel = Hidden("timesUp");
		return dialogs;
	}

	protected static GameObject Hidden(string name = "hidden", params Type[] components)
	{
		GameObject obj = Obj(name, components);
		obj.SetActive(false);
		return obj;
	}

	/// <summary>
	/// The minimap whose four images the scripts hide: child 0, its children 0 and 1, and child 1
	/// of its child 0.
	/// </summary>
	protected static GameObject Map()
	{
		GameObject map = Obj("map");
		GameObject frame = Child(map, "frame", typeof(Image));
		GameObject inner = Child(frame, "inner", typeof(Image));
		Child(frame, "player", typeof(Image));
		Child(inner, "arrow", typeof(Image));
		Child(inner, "dot", typeof(Image));
		return map;
	}

	/// <summary>
	/// Whether each of the map's four images is on.
	/// </summary>
	protected static bool[] MapShown(GameObject map)
	{
		Transform frame = map.transform.GetChild(0);
		return new[] { frame, frame.GetChild(0), frame.GetChild(0).GetChild(1), frame.GetChild(1) }.Select(t => t.GetComponent<Image>().enabled).ToArray();
	}
}
