using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static flags, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects and plays frames through the engine stand-in's host calls.</summary>
static class Play
{
	/// <summary>An empty scene as on a new start of the app (the scripts' static flags back to their defaults), with a camera.</summary>
	public static void NewScene()
	{
		Fresh();
		new GameObject("Main Camera").AddComponent<Camera>();
	}

	/// <summary>The example's driving scene on a new start of the app.</summary>
	public static DrivingScene Driving()
	{
		Fresh();
		return new DrivingScene();
	}

	static void Fresh()
	{
		Host.Reset();
		foreach (Type type in typeof(CarSound).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
	}

	/// <summary>An object on screen at (x, y) with a 100 x 100 collider.</summary>
	public static GameObject Button(string name, float x, float y)
	{
		GameObject button = new GameObject(name);
		button.transform.position = new Vector3(x, y, 10);
		button.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
		return button;
	}

	public static GameObject With<T>(string name, out T component) where T : Component, new()
	{
		GameObject o = new GameObject(name);
		component = o.AddComponent<T>();
		return o;
	}

	public static Touch At(GameObject o, TouchPhase phase, float dx = 0, float dy = 0) =>
		new Touch { phase = phase, position = new Vector2(o.transform.position.x, o.transform.position.y), deltaPosition = new Vector2(dx, dy) };

	public static void Frames(int count, params Touch[] touches)
	{
		for (int i = 0; i < count; i++) Host.Frame(touches);
	}

	/// <summary>Touch 0 begins and ends on the object.</summary>
	public static void Tap(GameObject o)
	{
		Host.Frame(At(o, TouchPhase.Began));
		Host.Frame(At(o, TouchPhase.Ended));
	}
}
