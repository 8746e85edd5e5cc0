/*
 * Drives each vehicle in the driving scene through simulated frames and touches, and checks its
 * position, heading, tire rotation and engine sound. Each test starts a fresh scene, turns a
 * vehicle's card on, waits frames, then feeds begin, held and end touches on the on-screen
 * buttons. Sixty frames make one second, and the Buick starts at z 50. The vehicles' controller
 * scripts share static flags such as SoundNum, RestPos and the button flags, so each test builds
 * its own scene before it touches them.
 */
using UnityEngine;
using Xunit;

public class DrivingTests
{
	/// <summary>
	/// A button held down between its begin and end frames is reported as a stationary touch.
	/// </summary>
	const TouchPhase Began = TouchPhase.Began, Held = TouchPhase.Stationary, Ended = TouchPhase.Ended;

	/// <summary>
	/// Looks up the type named after the car plus "_Controller" by reflection and sets its static
	/// RestPos flag. Setting it false and running one frame returns the car to its start position
	/// and heading.
	/// </summary>
	static void SetRestPos(string car, bool value) => typeof(CarSound).Assembly.GetType(car + "_Controller").GetField("RestPos").SetValue(null, value);

	/// <summary>
	/// Yaw in degrees, as Unity reports it in the range 0 to 360.
	/// </summary>
	static float Heading(GameObject o) => o.transform.rotation.eulerAngles.y;

	[Fact]
	public void EachVehicleDrivesTurnsAndSoundsWhileAButtonIsHeldAndGoesBackToItsStartPose()
	{
		DrivingScene scene = Play.Driving();
		// Turn rates in degrees per second, in the order of DrivingScene.Cars. For example, a rate
		// of 60 means half a second of left turn adds 30 degrees.
		int[] rollSpeed = { 60, 80, 60, 60, 60 };
		for (int k = 0; k < 5; k++)
		{
			string car = DrivingScene.Cars[k];
			// Turning off the previous car's card leaves only one card in view.
			if (k > 0) scene.Card(DrivingScene.Cars[k - 1]).enabled = false;
			scene.Card(car).enabled = true;
			Play.Frames(2);
			GameObject body = scene[car], sound = scene["CarSound" + (k + 1)];
			Vector3 start = body.transform.position;
			float heading = Heading(body);

			Host.Frame(scene.TouchOn("MoveForward_Btn", Began));
			Assert.True(sound.activeSelf);
			if (car == "Excavator") Assert.True(scene["Excavator_TireForward"].activeSelf && !scene["Excavator_TireStop"].activeSelf);
			// The begin frame plus 59 held frames make one second, which moves the car 300 units
			// toward negative z.
			Play.Frames(59, scene.TouchOn("MoveForward_Btn", Held));
			Host.Frame(scene.TouchOn("MoveForward_Btn", Ended));
			Assert.False(sound.activeSelf, car);
			Assert.Equal(start.z - 300, body.transform.position.z, 2);
			if (car == "Excavator") Assert.True(scene["Excavator_TireStop"].activeSelf && !scene["Excavator_TireForward"].activeSelf);
			else Assert.NotEqual(Quaternion.identity, scene[car + "_tire1"].transform.rotation);

			Host.Frame(scene.TouchOn("MoveBack_Btn", Began));
			if (car == "Excavator") Assert.True(scene["Excavator_TireBack"].activeSelf);
			// Thirty frames of reverse make half a second, so the car gains 150 back and ends at
			// start.z minus 150.
			Play.Frames(29, scene.TouchOn("MoveBack_Btn", Held));
			Host.Frame(scene.TouchOn("MoveBack_Btn", Ended));
			Assert.Equal(start.z - 150, body.transform.position.z, 2);
			Assert.True(scene["Excavator_TireStop"].activeSelf);

			scene.Hold("TurnLeft_Btn", 0.5f);
			// Left raises the heading. With a heading of 0 and a rate of 60, it becomes 30.
			Assert.Equal((heading + rollSpeed[k] / 2) % 360, Heading(body), 2);
			scene.Hold("TurnRight_Btn", 1);
			// One second of right turn from the +rate/2 heading leaves -rate/2. For a rate of 60
			// that is -30, wrapped by +360 and %360 to 330.
			Assert.Equal((heading - rollSpeed[k] / 2 + 360) % 360, Heading(body), 2);
			Assert.False(sound.activeSelf);

			SetRestPos(car, false);
			Host.Frame();
			// One frame after RestPos is cleared, both the position and the heading are back at
			// the values taken before driving.
			Assert.Equal(start.z, body.transform.position.z, 2);
			Assert.Equal(heading, Heading(body), 2);
		}
	}

	[Fact]
	public void EngineSoundRules()
	{
		DrivingScene scene = Play.Driving();
		// No card seen yet: the buttons drive no sound.
		scene["Btn"].SetActive(true);
		Host.Frame(scene.TouchOn("MoveForward_Btn", Began));
		Host.Frame(scene.TouchOn("MoveForward_Btn", Ended));
		// The predicate fails if any of CarSound1 to CarSound5 is active.
		Assert.DoesNotContain(new[] { 1, 2, 3, 4, 5 }, i => scene["CarSound" + i].activeSelf);

		// A turn held keeps the sound when forward is released, and ends it on its own release.
		scene.Card("Buick").enabled = true;
		Play.Frames(2);
		Host.Frame(scene.TouchOn("TurnLeft_Btn", Began));
		// Both touches arrive in the same frame, so the turn is still held when forward begins.
		Host.Frame(scene.TouchOn("TurnLeft_Btn", Held), scene.TouchOn("MoveForward_Btn", Began));
		Host.Frame(scene.TouchOn("TurnLeft_Btn", Held), scene.TouchOn("MoveForward_Btn", Ended));
		Assert.True(scene["CarSound1"].activeSelf);
		Host.Frame(scene.TouchOn("TurnLeft_Btn", Ended));
		Assert.False(scene["CarSound1"].activeSelf);
	}

	[Fact]
	public void ReverseTurnsDoNotSpinTheWheelsForward()
	{
		DrivingScene scene = Play.Driving();
		scene.Card("Buick").enabled = true;
		Play.Frames(2);
		// Six frames of reverse at 540 degrees a second turn each tire 54 degrees backwards.
		Host.Frame(scene.TouchOn("MoveBack_Btn", Began), scene.TouchOn("TurnLeft_Btn", Began));
		Play.Frames(5, scene.TouchOn("MoveBack_Btn", Held), scene.TouchOn("TurnLeft_Btn", Held));
		// 540 degrees a second over 6 frames of a sixtieth of a second each gives 54.
		Assert.Equal(54, scene["Buick_tire1"].transform.rotation.eulerAngles.x, 2);
	}

	[Fact]
	public void SeeingACardShowsThatVehicleAloneAndResetsTheOthers()
	{
		DrivingScene scene = Play.Driving();
		for (int k = 0; k < 5; k++)
		{
			string car = DrivingScene.Cars[k];
			if (k > 0) scene.Card(DrivingScene.Cars[k - 1]).enabled = false;
			scene.Card(car).enabled = true;
			Host.Frame();
			// The cards are switched in the order of DrivingScene.Cars, so SoundNum follows that
			// order, from Buick as 1 to RaceCar as 5.
			Assert.Equal(car, scene.Shown());
			Assert.Equal(k + 1, CarSound.SoundNum);
			Assert.True(scene["Btn"].activeSelf);
			foreach (string other in DrivingScene.Cars)
			{
				// Every vehicle but the shown one keeps its detect object and image target active,
				// while the shown vehicle's are hidden.
				Assert.Equal(other != car, scene[other + "_DetectObject"].activeSelf);
				Assert.Equal(other != car, scene[other + "_ImageTargert"].activeSelf);
			}
		}

		// The Buick drives off, the race card sends it back to its start pose, and the Buick card brings it back.
		scene.Card("RaceCar").enabled = false;
		scene.Card("Buick").enabled = true;
		Host.Frame();
		scene.Hold("MoveForward_Btn", 1);
		// One second forward from z 50 gives 50 minus 300, which is -250.
		Assert.Equal(-250, scene["Buick"].transform.position.z, 2);
		scene.Card("Buick").enabled = false;
		scene.Card("RaceCar").enabled = true;
		Play.Frames(2);
		Assert.Equal("RaceCar", scene.Shown());
		Assert.Equal(5, CarSound.SoundNum);
		scene.Card("RaceCar").enabled = false;
		scene.Card("Buick").enabled = true;
		Play.Frames(2);
		Assert.Equal("Buick", scene.Shown());
		// Only showing the race card put the Buick back to its start z of 50.
		Assert.Equal(50, scene["Buick"].transform.position.z, 2);
	}

	[Fact]
	public void ACardThatStaysInViewSwitchesOnlyOnce()
	{
		DrivingScene scene = Play.Driving();
		scene.Card("Buick").enabled = true;
		Play.Frames(2);
		Host.Frame(scene.TouchOn("MoveForward_Btn", Began));
		Play.Frames(59, scene.TouchOn("MoveForward_Btn", Held));
		// The forward flag stays set and the car reaches -250, so keeping the card in view across
		// the whole hold never resets the drive.
		Assert.True(MoveForward_Btn.MoveForward);
		Assert.True(scene["CarSound1"].activeSelf);
		Assert.Equal(-250, scene["Buick"].transform.position.z, 2);
	}

	[Fact]
	public void FireEngineButtonsDriveItAndSwapTheEngineAndBackgroundSounds()
	{
		DrivingScene scene = Play.Driving();
		scene.Card("FireEngine").enabled = true;
		string[] buttons = { "FireEngine_MoveForward_Btn", "FireEngine_MoveBack_Btn", "FireEngine_TurnLeft_Btn", "FireEngine_TurnRight_Btn" };
		for (int i = 0; i < 4; i++)
		{
			// Buttons sit 130 apart with 100-wide colliders, so no two overlap.
			scene.Add(buttons[i]).transform.position = new Vector3(100 + 130 * i, 600, 10);
			scene[buttons[i]].AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
		}
		// The engine source starts disabled, and only pressing a button enables it.
		scene.Add("CarSound").AddComponent<AudioSource>().enabled = false;
		scene.Add("Sound_BG").AddComponent<AudioSource>();
		scene.Wire(scene["FireEngine_MoveForward_Btn"].AddComponent<FireEngine_MoveForward_Btn>(), "FireEngine");
		scene.Wire(scene["FireEngine_MoveBack_Btn"].AddComponent<FireEngine_MoveBack_Btn>(), "FireEngine");
		scene.Wire(scene["FireEngine_TurnLeft_Btn"].AddComponent<FireEngine_TurnLeft_Btn>(), "FireEngine");
		scene.Wire(scene["FireEngine_TurnRight_Btn"].AddComponent<FireEngine_TurnRight_Btn>(), "FireEngine");
		// Wire returns the added component, so its Game_Object can be set on the same line.
		scene.Wire(scene["Sound_BG"].AddComponent<FireEngine_CarSound_Active>()).Game_Object = scene["FireEngine_DetectObject"];
		Play.Frames(2);
		Transform car = scene["FireEngine"].transform;
		AudioSource engine = scene["CarSound"].GetComponent<AudioSource>(), background = scene["Sound_BG"].GetComponent<AudioSource>();
		// Expected state after each button in order. Forward moves z from 50 to -250, back moves
		// it 300 the other way to 50, left turns to 80 at 80 degrees a second, and right returns
		// to 0.
		float[] z = { -250, 50, 50, 50 }, heading = { 0, 0, 80, 0 };
		for (int i = 0; i < 4; i++)
		{
			// The tire's rotation is taken before each press, so every button, the turns included,
			// must rotate it.
			Quaternion tire = scene["FireEngine_tire6"].transform.rotation;
			Host.Frame(scene.TouchOn(buttons[i], Began));
			Assert.True(engine.enabled && !background.enabled && !background.mute);
			Play.Frames(59, scene.TouchOn(buttons[i], Held));
			Host.Frame(scene.TouchOn(buttons[i], Ended));
			Assert.True(!engine.enabled && background.enabled);
			Assert.Equal(z[i], car.position.z, 2);
			Assert.Equal(heading[i], Heading(scene["FireEngine"]), 2);
			Assert.NotEqual(tire, scene["FireEngine_tire6"].transform.rotation);
		}

		// A held turn keeps the engine sound when a drive button is released.
		Host.Frame(scene.TouchOn(buttons[2], Began));
		Host.Frame(scene.TouchOn(buttons[2], Held), scene.TouchOn(buttons[1], Began));
		Host.Frame(scene.TouchOn(buttons[2], Held), scene.TouchOn(buttons[1], Ended));
		Assert.True(engine.enabled);

		// A cancelled touch releases the button it pressed.
		foreach (string b in buttons)
		{
			Host.Frame(scene.TouchOn(b, Began));
			// The cancelled touch carries no position, and it still clears the button that began
			// in the frame before.
			Host.Frame(new Touch { phase = TouchPhase.Canceled });
		}
		Assert.False(FireEngine_MoveForward_Btn.MoveForward || FireEngine_MoveBack_Btn.MoveBack || FireEngine_TurnLeft_Btn.TurnLeft || FireEngine_TurnRight_Btn.TurnRight || engine.enabled);
	}

	[Fact]
	public void TheBuickDrivesWhileItsShowAnimationShowsIt()
	{
		DrivingScene scene = Play.Driving();
		scene["Buick"].AddComponent<Renderer>();
		BuickCar_ShowAnim show = scene.Add("Show").AddComponent<BuickCar_ShowAnim>();
		show.Car = scene["Buick"];
		show.Cloud = scene.Add("Cloud");
		scene.Card("Buick").enabled = true;
		// The show animation runs for 121 frames with the card in view before driving is checked.
		Play.Frames(121);
		scene.Hold("MoveForward_Btn", 1);
		Assert.Equal(-250, scene["Buick"].transform.position.z, 2);
	}
}
