using System;
using System.Linq;
using System.Reflection;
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

	protected static GameObject Hidden(string name = "hidden", params Type[] components)
	{
		GameObject obj = Obj(name, components);
		obj.SetActive(false);
		return obj;
	}

	protected static void Hide(params GameObject[] objects)
	{
		foreach (GameObject obj in objects)
		{
			obj.SetActive(false);
		}
	}

	/// <summary>
	/// An object kept out of the scene, as a prefab is: under an inactive holder. Its copies are
	/// tagged with its name.
	/// </summary>
	protected static GameObject Prefab(string name)
	{
		GameObject prefab = Child(Hidden("prefabs"), name);
		prefab.tag = name;
		return prefab;
	}

	protected static Collider Hit(string name, string tag = "Untagged")
	{
		Collider collider = Obj(name, typeof(Collider)).GetComponent<Collider>();
		collider.tag = tag;
		return collider;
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
	/// Runs the frames of that much game time and asserts that the object comes on in the last.
	/// </summary>
	protected static void ShownAfter(float seconds, GameObject obj)
	{
		Run(seconds - 0.02f);
		Assert.False(obj.activeSelf);
		Run(0.02f);
		Assert.True(obj.activeSelf);
	}

	/// <summary>
	/// Sets the time scale back to 1 and hides the dialog: no failure started on a later frame
	/// and left waiting shows it again.
	/// </summary>
	protected static void AfterTimeIsBackNothingShows(GameObject dialog)
	{
		Time.timeScale = 1f;
		Hide(dialog);
		Run(3.02f);
		Assert.False(dialog.activeSelf);
	}

	/// <summary>
	/// Gives each unset public GameObject field of the script an object named after the field.
	/// </summary>
	protected static T Wire<T>(T script) where T : Component
	{
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
			{
				field.SetValue(script, Obj(field.Name));
			}
		}
		return script;
	}

	protected static Type Project(string name)
	{
		return typeof(GameDialogs).Assembly.GetType(name);
	}

	protected static dynamic Part(GameObject obj, Type type)
	{
		return typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(obj, null);
	}

	/// <summary>
	/// The project's script of that name, on a new object with the other components.
	/// </summary>
	protected static dynamic Script(string name, params Type[] components)
	{
		return Part(Obj(name, components.Append(Project(name)).ToArray()), Project(name));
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

	/// <summary>
	/// Whether the Animator or Animation was last asked to play that.
	/// </summary>
	protected static bool Plays(GameObject obj, string name)
	{
		return obj.GetComponent<Animator>()?.GetCurrentAnimatorStateInfo(0).IsName(name) ?? obj.GetComponent<Animation>().IsPlaying(name);
	}

	/// <summary>
	/// A control panel of that many child images.
	/// </summary>
	protected static GameObject Controls(int count)
	{
		GameObject controls = Obj("controls");
		for (int i = 0; i < count; i++)
		{
			Child(controls, "button", typeof(Image));
		}
		return controls;
	}

	protected static bool[] Images(GameObject controls, int count = 6)
	{
		return Enumerable.Range(0, count).Select(i => controls.transform.GetChild(i).GetComponent<Image>().enabled).ToArray();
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

	protected static bool[] MapShown(GameObject map)
	{
		Transform frame = map.transform.GetChild(0);
		return new[] { frame, frame.GetChild(0), frame.GetChild(0).GetChild(1), frame.GetChild(1) }.Select(t => t.GetComponent<Image>().enabled).ToArray();
	}

	/// <summary>
	/// Whether the rotation is the one of those Euler angles.
	/// </summary>
	protected static void Turned(float x, float y, float z, Quaternion actual)
	{
		Quaternion expected = Quaternion.Euler(x, y, z);
		Assert.True(Math.Abs(expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w) > 0.99999f);
	}
}
