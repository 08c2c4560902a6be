// Helpers for the scene builders: objects, components with their inspector values, buttons,
// and the one helper that fills the references the game does not look at with fresh objects.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Build
{
	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		if (!active) go.SetActive(false);
		return go;
	}

	/// <summary>The first object of that name under root, active or not.</summary>
	public static GameObject Child(GameObject root, string name)
	{
		// Inactive objects are searched as well, and root itself is included. First throws
		// InvalidOperationException when no object has that name.
		return root.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;
	}

	public static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	public static UILabel Label(string name, string text, GameObject parent = null)
	{
		UILabel label = Add<UILabel>(name, parent);
		label.text = text;
		return label;
	}

	/// <summary>A button that sends functionName(num) to target when tapped, as UIButtonMessageInt does.</summary>
	public static GameObject Button(string name, GameObject parent, GameObject target, string functionName, bool active = true, int num = 0)
	{
		GameObject button = Wired(Make(name, parent), target, functionName, num);
		button.SetActive(active);
		return button;
	}

	/// <summary>Makes an object of the scene a button that sends functionName(num) to target.</summary>
	public static GameObject Wired(GameObject button, GameObject target, string functionName, int num = 0)
	{
		UIButtonMessageInt message = button.AddComponent<UIButtonMessageInt>();
		message.target = target;
		message.functionName = functionName;
		message.num = num;
		return button;
	}

	/// <summary>A prefab (never in the scene, only cloned) carrying the given components.</summary>
	public static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = Runtime.Asset(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public static GameObject[] Prefabs(string name, int count, params Type[] components)
	{
		// Names run name_0 to name_(count-1). A count of 0 gives an empty array.
		return Enumerable.Range(0, count).Select(i => Prefab(name + "_" + i, components)).ToArray();
	}

	/// <summary>Sets array fields, by name, to new arrays of the given lengths (Fill then fills them).</summary>
	public static void Sized(Component component, params (string field, int length)[] arrays)
	{
		foreach (var (field, length) in arrays)
		{
			// Only public instance fields are found, and the field must be an array type. A name
			// with no such field leaves f null, so the next line throws.
			FieldInfo f = component.GetType().GetField(field);
			f.SetValue(component, Array.CreateInstance(f.FieldType.GetElementType(), length));
		}
	}

	/// <summary>Fills every public reference of the component still empty, and the empty slots of its
	/// arrays, with fresh objects named after the field, made under the component's object.
	/// An array still missing gets one slot.</summary>
	public static T Fill<T>(T component) where T : Component
	{
		foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type type = f.FieldType;
			if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
			{
				// An array that already exists keeps its length. This is why Sized comes before
				// Fill wherever more than one slot is needed.
				var array = (Array)f.GetValue(component) ?? Array.CreateInstance(type.GetElementType(), 1);
				f.SetValue(component, array);
				for (int i = 0; i < array.Length; i++)
					if (!(array.GetValue(i) as UnityEngine.Object)) array.SetValue(Fresh(type.GetElementType(), f.Name + "_" + i, component.gameObject), i);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !(f.GetValue(component) as UnityEngine.Object))
				f.SetValue(component, Fresh(type, f.Name, component.gameObject));
		}
		return component;
	}

	static object Fresh(Type type, string name, GameObject parent)
	{
		// TextAsset fields are always left null.
		if (type == typeof(TextAsset)) return null;
		if (type == typeof(GameObject)) return Make(name, parent);
		if (typeof(Component).IsAssignableFrom(type))
			return type == typeof(Transform) ? Make(name, parent).transform : Make(name, parent).AddComponent(type);
		// Any other Object type is built with its parameterless constructor. Activator throws
		// MissingMethodException if it has none.
		return Activator.CreateInstance(type);
	}
}
