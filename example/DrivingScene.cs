using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The driving scene as the scene file would hold it, built in code: the host's part. Every object
/// is named, and each script's fields are joined to the objects of the same name, as the scene
/// file joins them.
/// </summary>
public class DrivingScene
{
	public static readonly string[] Cars = { "Buick", "FireEngine", "PoliceCar", "Excavator", "RaceCar" };
	static readonly int[] Tires = { 4, 6, 4, 0, 4 };
	static readonly string[] Buttons = { "MoveForward_Btn", "MoveBack_Btn", "TurnLeft_Btn", "TurnRight_Btn" };
	static readonly string[] Labels = { "ForwardLabel", "BackLabel", "TurnLeftLabel", "TurnRightLabel" };
	readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	public DrivingScene()
	{
		Add("Main Camera").AddComponent<Camera>();
		for (int i = 1; i <= 5; i++)
		{
			Add("CarSound" + i).AddComponent<AudioSource>();
			this["CarSound" + i].SetActive(false);
		}
		Add("Btn").SetActive(false);
		for (int i = 0; i < Buttons.Length; i++)
		{
			GameObject button = Add(Buttons[i], this["Btn"]);
			button.transform.position = new Vector3(new[] { 320, 320, 180, 460 }[i], new[] { 260, 100, 180, 180 }[i], 10);
			button.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
		}
		for (int k = 0; k < Cars.Length; k++)
		{
			Add(Cars[k] + "_ImageTargert");
			Add(Cars[k] + "_DetectObject").AddComponent<Renderer>().enabled = false;
			GameObject car = Add(Cars[k]);
			car.transform.position = new Vector3(1000 * (k + 1), 50, 50);
			car.SetActive(false);
			for (int t = 1; t <= Tires[k]; t++) Add(Cars[k] + "_tire" + t, car);
		}
		foreach (string track in new[] { "Excavator_TireStop", "Excavator_TireForward", "Excavator_TireBack" }) Add(track, this["Excavator"]);
		this["Excavator_TireForward"].SetActive(false);
		this["Excavator_TireBack"].SetActive(false);
		Wire(this["MoveForward_Btn"].AddComponent<MoveForward_Btn>());
		Wire(this["MoveBack_Btn"].AddComponent<MoveBack_Btn>());
		Wire(this["TurnLeft_Btn"].AddComponent<TurnLeft_Btn>());
		Wire(this["TurnRight_Btn"].AddComponent<TurnRight_Btn>());
		Wire(this["Buick"].AddComponent<Buick_Controller>(), "Buick");
		Wire(this["FireEngine"].AddComponent<FireEngine_Controller>(), "FireEngine");
		Wire(this["PoliceCar"].AddComponent<PoliceCar_Controller>(), "PoliceCar");
		Wire(this["Excavator"].AddComponent<Excavator_Controller>(), "Excavator");
		Wire(this["Excavator"].AddComponent<ExcavatorWheel>());
		Wire(this["RaceCar"].AddComponent<RaceCar_Controller>(), "RaceCar");
		GameObject manager = Add("Detect_Manager");
		Wire(manager.AddComponent<Buick_Detect>());
		Wire(manager.AddComponent<FireEngine_Detect>());
		Wire(manager.AddComponent<PoliceCar_Detect>());
		Wire(manager.AddComponent<Excavator_Detect>());
		Wire(manager.AddComponent<RaceCar_Detect>());
		Wire(Add("TouchMove").AddComponent<TouchMove>());
		foreach (string label in Labels) Add(label).AddComponent<GUIText>();
		Wire(Add("ControlStatus").AddComponent<ControlStatusDisplay>());
	}

	public GameObject this[string name] => objects[name];

	/// <summary>The card's detect object is drawn while the AR tracker sees the card.</summary>
	public Renderer Card(string car) => this[car + "_DetectObject"].GetComponent<Renderer>();

	public GameObject Add(string name, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		return objects[name] = o;
	}

	/// <summary>Joins each public GameObject or component field to the object of that name; for a
	/// car's controller, "car" is the car and "tireN" its tire.</summary>
	public T Wire<T>(T script, string car = null) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			string name = field.Name == "car" ? car : field.Name.StartsWith("tire") ? car + "_" + field.Name : field.Name;
			if (name == null || !objects.TryGetValue(name, out GameObject o)) continue;
			if (field.FieldType == typeof(GameObject)) field.SetValue(script, o);
			else if (typeof(Component).IsAssignableFrom(field.FieldType)) field.SetValue(script, o.GetComponent(field.FieldType));
		}
		return script;
	}

	/// <summary>A touch at the centre of that object, as the screen shows it.</summary>
	public Touch TouchOn(string name, TouchPhase phase)
	{
		Vector3 p = this[name].transform.position;
		return new Touch { phase = phase, position = new Vector2(p.x, p.y) };
	}

	/// <summary>Presses the button for that many seconds: it is down for seconds * 60 frames, then released.</summary>
	public void Hold(string button, float seconds)
	{
		Host.Frame(TouchOn(button, TouchPhase.Began));
		for (int i = 1; i < seconds * 60; i++) Host.Frame(TouchOn(button, TouchPhase.Stationary));
		Host.Frame(TouchOn(button, TouchPhase.Ended));
	}

	public string Shown() => Array.Find(Cars, car => this[car].activeSelf) ?? "-";

	public string SoundsOn()
	{
		string on = string.Join(",", Array.FindAll(new[] { 1, 2, 3, 4, 5 }, i => this["CarSound" + i].activeSelf));
		return on == "" ? "-" : on;
	}

	public string Status()
	{
		GameObject car = Shown() == "-" ? null : this[Shown()];
		string pose = car == null ? "" : " at " + car.transform.position + " heading " + car.transform.rotation.eulerAngles.y.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
		return "shown " + Shown() + pose + " | SoundNum " + CarSound.SoundNum + " | sounds on " + SoundsOn() + " | "
			+ string.Join(" ", Array.ConvertAll(Labels, label => this[label].GetComponent<GUIText>().text));
	}
}
