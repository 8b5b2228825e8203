// Stand-in for the Unity engine: only what TrafficRace's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	internal static List<GameObject> scene = new List<GameObject>();

	public static Object FindObjectOfType(Type type) => scene.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);

	/// <summary>
	/// Removal is immediate here and only works on a GameObject, because a component passed in is
	/// not one. Unity instead destroys a component by itself and delays destruction until the end
	/// of the frame.
	/// </summary>
	public static void Destroy(Object obj) => scene.Remove(obj as GameObject);
}

public class GameObject : Object
{
	public string name;
	public Transform transform;
	internal List<Component> components = new List<Component>();

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	/// <summary>
	/// A GameObject with no matching method is skipped silently here. Unity's default
	/// RequireReceiver option logs an error in that case.
	/// </summary>
	public void SendMessage(string methodName, object value = null)
	{
		foreach (Component component in components)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;
	public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class Renderer : Component { public Material material; }
public class AudioClip : Object { }

public class Transform : Component { public Quaternion rotation = Quaternion.Euler(0, 0, 0); }

public class AudioSource : Component
{
	public AudioClip played;
	public void PlayOneShot(AudioClip clip) => played = clip;
}

public class Material(Material source = null) { public Color color = source?.color ?? default; }

public struct Color
{
	public float r, g, b;
	public Color(float r, float g, float b) => (this.r, this.g, this.b) = (r, g, b);
}

public struct Quaternion
{
	public float x, y, z, w;

	public static Quaternion Euler(float x, float y, float z)
	{
		float toRadians = MathF.PI / 180;
		var q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians);
		return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
	}
}

public static class Random
{
	static System.Random random = new System.Random();
	/// <summary>
	/// The maximum is exclusive here because NextDouble is below 1, whereas Unity's float Range can
	/// return max.
	/// </summary>
	public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public class AddComponentMenu(string menuName) : Attribute { }
