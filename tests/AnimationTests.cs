/*
 * Drives the animation scripts frame by frame through Host, each frame adding 1/60 s of game time.
 * At chosen frame counts it checks which texture each renderer or GUITexture shows, which objects
 * are active, and how far transforms have turned or moved. Each test builds its own scene after
 * Play.NewScene and wires the scripts' public fields, so every expected value is a frame count
 * turned into seconds. Helpers make distinct textures and renderer-bearing shapes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AnimationTests
{
	/// <summary>
	/// Distinct 1x1 textures, so Assert.Same can tell which index a script has put on show.
	/// </summary>
	static Texture2D[] Tex(int n)
	{
		var t = new Texture2D[n];
		for (int i = 0; i < n; i++) t[i] = new Texture2D(1, 1);
		return t;
	}

	/// <summary>
	/// The Renderer's material starts with no texture, so Shown gives null until a script sets one.
	/// </summary>
	static GameObject Shape(string name)
	{
		var o = new GameObject(name);
		o.AddComponent<Renderer>();
		return o;
	}

	static Texture Shown(GameObject o) => o.GetComponent<Renderer>().material.mainTexture;

	/// <summary>
	/// Builds the Buick scene: a "Show" script holding the car and a cloud, and a traffic light
	/// whose ChangeTexture has 3 lamp and 29 walker textures and drives the Walking shape. The car
	/// comes back through the out parameter, so a test can hide its Renderer.
	/// </summary>
	static ChangeTexture Buick(out GameObject car, out GameObject walk)
	{
		Play.NewScene();
		car = Shape("Buick");
		walk = Shape("Walking");
		Play.With("Show", out BuickCar_ShowAnim show);
		show.Car = car;
		show.Cloud = new GameObject("Cloud");
		var light = Shape("Traffic_Light").AddComponent<ChangeTexture>();
		light.TrafficLight_Texture = Tex(3);
		light.Walking_Texture = Tex(29);
		light.Walking = walk;
		return light;
	}

	[Fact]
	public void BuickAppearsAfterTwoSecondsAndPlaysTheLightThenTheWalker()
	{
		var light = Buick(out GameObject car, out GameObject walk);
		Texture2D[] lamp = light.TrafficLight_Texture, man = light.Walking_Texture;
		// 120 frames make 2.0 s: the car is still hidden and both sequences show their first
		// texture; the 121st frame shows the car and moves the lamp on to texture 1.
		Play.Frames(120);
		Assert.False(car.activeSelf);
		Assert.Same(lamp[0], Shown(light.gameObject));
		Assert.Same(man[0], Shown(walk));
		Play.Frames(1); // 2 s
		Assert.True(car.activeSelf);
		Assert.Same(lamp[1], Shown(light.gameObject));
		Play.Frames(120); // 4 s
		Assert.Same(lamp[2], Shown(light.gameObject));
		// Frames so far total 378, or 6.3 s; walker texture 10 arrives on frame 379.
		Play.Frames(137); // 10 x 0.2 s, then 0.3 s less a frame
		Assert.Same(man[9], Shown(walk));
		Play.Frames(1);
		Assert.Same(man[10], Shown(walk));
		// Total 702 frames, or 11.7 s; texture 28, the last of 29, comes one frame later, 324
		// frames (18 x 0.3 s) after texture 10.
		Play.Frames(323); // 18 more 0.3 s steps, 11.7 s after the start
		Assert.Same(man[27], Shown(walk));
		Play.Frames(1);
		Assert.Same(man[28], Shown(walk));
	}

	[Fact]
	public void TheWalkerPlaysFromWhenWalkingBegins()
	{
		Play.NewScene();
		GameObject walk = Shape("Walking");
		Walking walking = walk.AddComponent<Walking>();
		walking.Walking_Texture = Tex(29);
		Play.Frames(400);
		// Walking_State is static and is set here on the class; the 400 idle frames before it
		// check that the walker's timing counts from this flag, not from the start of the scene.
		ChangeTexture.Walking_State = true;
		Play.Frames(13);
		Assert.Same(walking.Walking_Texture[1], Shown(walk));
		// 13 + 324 = 337 frames after the flag was set, the walker is expected to have cleared it
		// again.
		Play.Frames(324); // 5.6 s
		Assert.False(ChangeTexture.Walking_State);
	}

	[Fact]
	public void TrafficLightWaitsForTheCardAndPlaysOnce()
	{
		var light = Buick(out GameObject car, out _);
		// The car's Renderer stands for its card being seen: while it is disabled for 300 frames,
		// the light shows nothing.
		Renderer seen = car.GetComponent<Renderer>();
		seen.enabled = false;
		Play.Frames(300);
		Assert.Null(Shown(light.gameObject));
		seen.enabled = true;
		Play.Frames(1);
		Assert.Same(light.TrafficLight_Texture[0], Shown(light.gameObject));
		// After 120 frames lit, a one-frame hide followed by 2 more frames gives lamp texture 1,
		// not texture 0, so a brief loss of the card does not restart the sequence.
		Play.Frames(120);
		seen.enabled = false;
		Play.Frames(1);
		seen.enabled = true;
		Play.Frames(2);
		Assert.Same(light.TrafficLight_Texture[1], Shown(light.gameObject));
	}

	[Fact]
	public void SceneAnimationsRunOnGameTime()
	{
		Play.NewScene();
		Play.With("Show", out ShowAnim show);
		show.HorseCar = new GameObject("HorseCar");
		show.Bird1 = new GameObject("Bird1");
		show.Bird2 = new GameObject("Bird2");
		show.Butterfly = new GameObject("Butterfly");
		var face = Shape("Face").AddComponent<ChangeFace>();
		face.Face_Texture = Tex(2);
		var wing = Shape("Wing").AddComponent<ChangeTexture2>();
		wing.Buterfly_Texture = Tex(3);
		var wheel = Shape("Wheel").AddComponent<ChangeTexture_Wheel>();
		wheel.Buterfly_Texture = Tex(20);
		var gui = Play.With("Loading", out Loading load).AddComponent<GUITexture>();
		load.Loading_Texture = Tex(12);
		Play.With("Propeller", out Propeller prop);
		prop.Y = 100;
		Play.With("Rotor", out RotateMySelf rotor);
		rotor.X = 50;
		// 10 frames are 10/60 s, or 2.5 steps of 4 frames, so each looping sequence stands on
		// index 2.
		Play.Frames(10); // 2.5 steps of 1/15 s
		Assert.Same(wing.Buterfly_Texture[2], Shown(wing.gameObject));
		Assert.Same(wheel.Buterfly_Texture[2], Shown(wheel.gameObject));
		Assert.Same(load.Loading_Texture[2], gui.texture);
		// Totals 78 frames: the 3 wing textures loop to 19 mod 3 = 1, the 20 wheel textures reach
		// 19, and the 12 loading textures loop to 19 mod 12 = 7.
		Play.Frames(68); // 1.3 s: 19.5 steps
		Assert.Same(wing.Buterfly_Texture[1], Shown(wing.gameObject));
		Assert.Same(wheel.Buterfly_Texture[19], Shown(wheel.gameObject));
		Assert.Same(load.Loading_Texture[7], gui.texture);
		// Rates are degrees a second: Y = 100 over 1.3 s gives 130 and X = 50 gives 65, each
		// checked to 2 decimal places.
		Assert.Equal(130, prop.transform.rotation.eulerAngles.y, 2);
		Assert.Equal(65, rotor.transform.rotation.eulerAngles.x, 2);
		// At 120 frames the wing is on 30 mod 3 = 0 and the butterfly is still inactive; the 121st
		// frame activates all four objects.
		Play.Frames(42); // 2 s: 30 steps
		Assert.Same(wing.Buterfly_Texture[0], Shown(wing.gameObject));
		Assert.False(show.Butterfly.activeSelf);
		Assert.Same(face.Face_Texture[0], Shown(face.gameObject));
		Play.Frames(1);
		Assert.True(show.HorseCar.activeSelf && show.Bird1.activeSelf && show.Bird2.activeSelf && show.Butterfly.activeSelf);
		// Frame 180 (3 s) brings face texture 1, and frame 360 (6 s) brings texture 0 again.
		Play.Frames(59); // 3 s
		Assert.Same(face.Face_Texture[1], Shown(face.gameObject));
		Play.Frames(180); // 6 s
		Assert.Same(face.Face_Texture[0], Shown(face.gameObject));
	}

	/// <summary>
	/// Records its own Start in a shared list and counts its Updates; the MemberwiseClone made by
	/// Instantiate keeps the same Log reference, so every clone reports into the one list.
	/// </summary>
	public class Probe : MonoBehaviour
	{
		public List<Probe> Log;
		public int Updates;
		void Start() => Log.Add(this);
		void Update() => Updates++;
	}

	[Fact]
	public void FireButtonSpawnsParticlesThatDestroyThemselves()
	{
		Play.NewScene();
		GameObject button = Play.Button("Fire_Btn", 100, 100);
		button.AddComponent<Fire_Btn>();
		var prefabs = new GameObject("Prefabs");
		// With its parent inactive, the prefab fails activeInHierarchy, so its own scripts never
		// start; Instantiate gives each clone no parent and copies activeSelf, so the clones do
		// run.
		prefabs.SetActive(false);
		var particle = new GameObject("Fire_Particle");
		particle.transform.parent = prefabs.transform;
		particle.AddComponent<DestroyMe>().DestroyTime = 0.5f;
		var log = new List<Probe>();
		particle.AddComponent<Probe>().Log = log;
		GameObject fire = Play.With("Fire", out Fire spawner);
		fire.transform.position = new Vector3(300, 300, 5);
		spawner.Fire_Particle = particle;
		Host.Frame(Play.At(fire, TouchPhase.Began)); // off the button
		Host.Frame(Play.At(button, TouchPhase.Began));
		Host.Frame(Play.At(button, TouchPhase.Stationary));
		Host.Frame(Play.At(button, TouchPhase.Ended));
		Play.Frames(40);
		Assert.Equal(2, log.Count);
		Assert.Equal("Fire_Particle(Clone)", log[0].name);
		Assert.Equal(fire.transform.position, log[1].transform.position);
		// Host removes due objects at the end of a frame, after Update, so a clone first updated
		// in frame n and destroyed 0.5 s (30 frames) later is updated in frames n to n + 30, 31
		// times.
		Assert.Equal(31, log[0].Updates); // 0.5 s = 30 frames after its first
		Assert.Equal(31, log[1].Updates);
	}

	/// <summary>
	/// Builds an Apache object that is moved by two Play.Button objects, turn and lift, plus a
	/// Model object carrying Move_TouchPhaseMoved, and returns the Apache.
	/// </summary>
	static GameObject Helicopter(out GameObject model, out GameObject turn, out GameObject lift)
	{
		Play.NewScene();
		var apache = new GameObject("Apache");
		model = Play.With("Model", out Move_TouchPhaseMoved _);
		turn = Play.Button("Move_Left_Right", 100, 100);
		turn.AddComponent<Move_Left_Right>().Apache = apache;
		lift = Play.Button("Move_Up_Down", 300, 100);
		lift.AddComponent<Move_Up_Down>().Apache = apache;
		return apache;
	}

	[Fact]
	public void DragSlidesAndTurnsTheHelicopter()
	{
		var apache = Helicopter(out GameObject model, out GameObject turn, out GameObject lift);
		Host.Frame(Play.At(lift, TouchPhase.Began));
		Host.Frame(Play.At(lift, TouchPhase.Moved, 0, 6));
		Host.Frame(Play.At(lift, TouchPhase.Ended));
		Assert.Equal(50, apache.transform.position.x, 3); // 6 px x 500 / 60
		Host.Frame(Play.At(turn, TouchPhase.Began));
		Play.Frames(2, Play.At(turn, TouchPhase.Moved, 3, 0));
		Host.Frame(Play.At(turn, TouchPhase.Ended));
		// Angles come back in [0, 360), so a turn of -50 degrees reads as 310.
		Assert.Equal(310, apache.transform.rotation.eulerAngles.y, 2); // -2 x 3 px x 500 / 60
		Assert.Equal(50, apache.transform.position.x, 3);
		Vector3 tilt = model.transform.rotation.eulerAngles; // delta px x 60 / 60
		Assert.Equal(6, tilt.x, 2);
		// The 6 px lift drag tilts x by +6; the two 3 px turn frames tilt z by -6, which reads as
		// 354.
		Assert.Equal(354, tilt.z, 2);
	}

	[Fact]
	public void HelicopterTurnsOnlyWhileHeldAndMovedOverACollider()
	{
		var apache = Helicopter(out _, out GameObject turn, out _);
		// Touch is a struct, so later changes to away's phase and delta do not alter the copy an
		// earlier frame received.
		var away = new Touch { phase = TouchPhase.Began, position = new Vector2(600, 600) };
		Host.Frame(away);
		Host.Frame(Play.At(turn, TouchPhase.Moved, 3, 0)); // slid on, not pressed
		Host.Frame(Play.At(turn, TouchPhase.Began));
		// Pressed on the button but Stationary, so its 3 px delta is expected not to turn
		// anything.
		Host.Frame(Play.At(turn, TouchPhase.Stationary, 3, 0));
		away.phase = TouchPhase.Moved;
		away.deltaPosition = new Vector2(3, 0);
		Host.Frame(away); // held, off every collider
		Host.Frame(Play.At(turn, TouchPhase.Ended));
		Host.Frame(Play.At(turn, TouchPhase.Moved, 3, 0)); // released
		// Exact equality with identity: none of these frames may change the rotation at all.
		Assert.Equal(Quaternion.identity, apache.transform.rotation);
	}
}
