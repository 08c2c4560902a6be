// Helpers for the scene builders: objects, components with their inspector values, buttons,
// and the one helper that fills the references a job does not look at with fresh objects.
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

	/// <summary>A button that sends functionName to target when tapped, as UIButtonMessageInt does.</summary>
	public static GameObject Button(string name, GameObject parent, GameObject target, string functionName, bool active = true)
	{
		UIButtonMessageInt button = Add<UIButtonMessageInt>(name, parent);
		button.target = target;
		button.functionName = functionName;
		button.gameObject.SetActive(active);
		return button.gameObject;
	}

	/// <summary>Fills every public reference of the component still empty, and the empty slots of its
	/// arrays, with fresh objects named after the field, made under the component's object.</summary>
	public static T Fill<T>(T component) where T : Component
	{
		foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type type = f.FieldType;
			if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
			{
				var array = (Array)f.GetValue(component);
				for (int i = 0; array != null && i < array.Length; i++)
					if (!(array.GetValue(i) as UnityEngine.Object)) array.SetValue(Fresh(type.GetElementType(), f.Name + "_" + i, component.gameObject), i);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !(f.GetValue(component) as UnityEngine.Object))
				f.SetValue(component, Fresh(type, f.Name, component.gameObject));
		}
		return component;
	}

	static object Fresh(Type type, string name, GameObject parent)
	{
		if (type == typeof(TextAsset)) return null;
		if (type == typeof(GameObject)) return Make(name, parent);
		if (typeof(Component).IsAssignableFrom(type))
			return type == typeof(Transform) ? Make(name, parent).transform : Make(name, parent).AddComponent(type);
		return Activator.CreateInstance(type);
	}
}
