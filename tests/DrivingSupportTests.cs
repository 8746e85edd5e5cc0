/*
 * Tests the driving scene's button, sound and reset scripts by feeding touches to Host and
 * checking car poses, active flags, AudioSource enabled and mute states, the scripts' static
 * button flags and the scene's Status text. Play.Driving builds the scene, and a test turns card
 * Renderers on and off to stand for a tracked card; Seen, Hold, Race and Off wrap the common
 * steps. Host sends OnMouse messages for touch 0 only and numbers fingers by their slot in each
 * frame's list, so the order of touches passed to Host.Frame decides which touch is the pointer
 * and which finger a later touch continues.
 */
using UnityEngine;
using Xunit;

public class DrivingSupportTests
{
	const TouchPhase B = TouchPhase.Began, S = TouchPhase.Stationary, M = TouchPhase.Moved, E = TouchPhase.Ended;

	/// <summary>
	/// A touch at (600, 1000), used as a touch away from the buttons, with the same delta d on both
	/// axes.
	/// </summary>
	static Touch Off(TouchPhase p, float d = 0) => new Touch { phase = p, position = new Vector2(600, 1000), deltaPosition = new Vector2(d, d) };

	/// <summary>
	/// One bare frame runs every Start while the card is hidden; then the named car's card Renderer
	/// is enabled, and two more frames let the scripts react to it.
	/// </summary>
	static DrivingScene Seen(string car)
	{
		DrivingScene s = Play.Driving();
		Host.Frame();
		s.Card(car).enabled = true;
		Play.Frames(2);
		return s;
	}

	/// <summary>
	/// Presses one button as touch 0: a Began frame, frames - 1 Stationary frames, then an Ended
	/// frame, frames + 1 frames in all.
	/// </summary>
	static void Hold(GameObject b, int frames)
	{
		Host.Frame(Play.At(b, B));
		Play.Frames(frames - 1, Play.At(b, S));
		Host.Frame(Play.At(b, E));
	}

	// The race car's own buttons, its engine "CarSound" and its background sound "Sound_BG".
	static GameObject[] Race(DrivingScene s)
	{
		// CarSound starts disabled; pressing a drive button is expected to enable it.
		s.Add("CarSound").AddComponent<AudioSource>().enabled = false;
		s.Add("Sound_BG").AddComponent<AudioSource>();
		GameObject[] b = new GameObject[4];
		string[] n = { "MoveForward", "MoveBack", "TurnLeft", "TurnRight" };
		// Buttons sit 150 apart in one row, with MoveForward, MoveBack, TurnLeft and TurnRight at
		// indices 0 to 3.
		for (int i = 0; i < 4; i++) b[i] = Play.Button("RaceCar_" + n[i] + "_Btn", 100 + 150 * i, 500);
		s.Wire(b[0].AddComponent<RaceCar_MoveForward_Btn>(), "RaceCar");
		s.Wire(b[1].AddComponent<RaceCar_MoveBack_Btn>(), "RaceCar");
		s.Wire(b[2].AddComponent<RaceCar_TurnLeft_Btn>(), "RaceCar");
		s.Wire(b[3].AddComponent<RaceCar_TurnRight_Btn>(), "RaceCar");
		s.Wire(s.Add("BG").AddComponent<RaceCar_CarSound_Active>()).Game_Object = s["RaceCar_DetectObject"];
		return b;
	}

	static AudioSource Audio(DrivingScene s, string name) => s[name].GetComponent<AudioSource>();

	[Fact]
	public void SlidingOffSwipingOrHoveringStopsTheExcavator()
	{
		DrivingScene s = Seen("Excavator");
		GameObject fwd = s["MoveForward_Btn"], pad = Play.Button("Pad", 100, 800);
		s.Wire(fwd.AddComponent<HoverSoundStop>());
		s.Wire(pad.AddComponent<ExcavatorHoverReset>());
		Transform car = s["Excavator"].transform;
		Host.Frame(Play.At(fwd, B));
		// Touch 0 is held on MoveForward for 30 frames (Began plus 29 Stationary), then moves off
		// the buttons for five frames; the car stops at z -100 and CarSound4 is disabled, so
		// sliding off counts as letting go.
		Play.Frames(29, Play.At(fwd, S));
		Play.Frames(5, Off(M));
		Assert.Equal(-100f, car.position.z, 3);
		Assert.False(Audio(s, "CarSound4").enabled);
		Host.Frame(Play.At(fwd, B));
		// A Moved touch over the button with a 10 px delta is a swipe; after the five bare frames
		// that follow, the car is 10 units further on, at -110, with the stop tires showing.
		Host.Frame(Play.At(fwd, M, 10));
		Play.Frames(5);
		Assert.Equal(-110f, car.position.z, 3);
		Assert.True(s["Excavator_TireStop"].activeSelf);
		// Off(S) is touch 0, the one Host.Pointer raycasts, so this MoveForward press as touch 1
		// gets no OnMouseDown from Host; the forward tires still show.
		Host.Frame(Off(S), Play.At(fwd, B));
		Assert.True(s["Excavator_TireForward"].activeSelf);
		// With touch 0 resting on Pad, the car gains only 5 more units, and the sound and forward
		// tires switch off, so hovering over Pad stops driving.
		Play.Frames(5, Play.At(pad, S), Play.At(fwd, S));
		Assert.Equal(-115f, car.position.z, 3);
		Assert.False(s["CarSound4"].activeSelf || s["Excavator_TireForward"].activeSelf);
		Assert.True(s["Excavator_TireStop"].activeSelf);
	}

	[Fact]
	public void OnlyASwipeOverAnObjectStopsDriving()
	{
		DrivingScene s = Seen("Buick");
		Touch hold = s.TouchOn("MoveForward_Btn", S);
		Host.Frame(s.TouchOn("MoveForward_Btn", B));
		Host.Frame(Play.At(s["MoveForward_Btn"], M, 1, -1));
		// A 10 px swipe away from every object leaves MoveForward set.
		Host.Frame(Off(M, 10));
		Assert.True(MoveForward_Btn.MoveForward);
		// A moving second touch over TurnLeft clears MoveForward and disables CarSound1.
		Host.Frame(hold, Play.At(s["TurnLeft_Btn"], M, 0, 5));
		Assert.False(MoveForward_Btn.MoveForward);
		Assert.False(Audio(s, "CarSound1").enabled);
	}

	[Fact]
	public void RaceCarDrivesWithItsOwnButtons()
	{
		DrivingScene s = Seen("RaceCar");
		GameObject[] b = Race(s);
		Transform car = s["RaceCar"].transform;
		Host.Frame(Play.At(b[0], B));
		// The Began frame alone enables the engine sound and disables the background.
		Assert.True(Audio(s, "CarSound").enabled && !Audio(s, "Sound_BG").enabled);
		Play.Frames(59, Play.At(b[0], S));
		Host.Frame(Play.At(b[0], E));
		// After release the engine is off, and the background is enabled and not muted.
		Assert.False(Audio(s, "CarSound").enabled || !Audio(s, "Sound_BG").enabled || Audio(s, "Sound_BG").mute);
		// The left, back and right holds last 55, 61 and 55 frames; the pose is checked to 1 and 2
		// decimal places, and the heading is read in [0, 360).
		Hold(b[2], 54);
		Hold(b[1], 60);
		Hold(b[3], 54);
		Assert.Equal(5308 + 350f, car.position.x, 1);
		Assert.Equal(16 - 350f, car.position.z, 2);
		Assert.Equal(180f, car.rotation.eulerAngles.y, 2);
	}

	[Fact]
	public void RaceCarButtonRules()
	{
		DrivingScene s = Seen("RaceCar");
		GameObject[] b = Race(s);
		Touch back = Play.At(b[1], S), left = Play.At(b[2], S);
		Host.Frame(Play.At(b[1], B));
		Host.Frame(back, Play.At(b[2], B));
		// Back is held from the first of these frames and left from the second, and both are held
		// through 8 more.
		Play.Frames(8, back, left);
		// reversing while turning: the wheels only roll back, 10 frames at 360 degrees/s
		Assert.Equal(60f, s["RaceCar_tire1"].transform.rotation.eulerAngles.x, 2);
		// Releasing back while left is still held keeps the engine sound on; it stops only when
		// the last button is released.
		Host.Frame(Play.At(b[1], E), left);
		Assert.True(Audio(s, "CarSound").enabled);
		Host.Frame(Play.At(b[2], E));
		Assert.False(Audio(s, "CarSound").enabled);
		// no button held and the car hidden: the background stays muted
		s.Card("RaceCar").enabled = false;
		Host.Frame();
		Assert.True(Audio(s, "Sound_BG").mute);
		// the finger that pressed a button releases it wherever it lifts, or when its touch is cancelled
		foreach (TouchPhase end in new[] { E, TouchPhase.Canceled })
			foreach (GameObject button in b)
			{
				// Each button is pressed as touch 0, and the same slot-0 finger then lifts or is
				// cancelled away from the buttons, which must clear all four static flags and the
				// engine sound.
				Host.Frame(Play.At(button, B));
				Host.Frame(Off(end));
				Assert.False(RaceCar_MoveForward_Btn.MoveForward || RaceCar_MoveBack_Btn.MoveBack || RaceCar_TurnLeft_Btn.TurnLeft || RaceCar_TurnRight_Btn.TurnRight);
				Assert.False(Audio(s, "CarSound").enabled);
			}
	}

	[Fact]
	public void TheFingerThatPressedAButtonReleasesItWhereverItLifts()
	{
		DrivingScene s = Seen("Buick");
		foreach (TouchPhase end in new[] { E, TouchPhase.Canceled })
			foreach (string b in new[] { "MoveForward_Btn", "MoveBack_Btn", "TurnLeft_Btn", "TurnRight_Btn" })
			{
				Host.Frame(s.TouchOn(b, B));
				Host.Frame(Off(end));
				// The status text reports no sound on and every flag false after each release.
				Assert.EndsWith("sounds on - | MoveForward=False MoveBack=False TurnLeft=False TurnRight=False", s.Status());
			}
		// another finger lifting leaves the button held
		Host.Frame(s.TouchOn("TurnLeft_Btn", B));
		// Host sets fingerId from the slot, so TurnLeft stays in slot 0 and the MoveForward finger
		// in slot 1 across frames; when slot 1 lifts away from the buttons, only MoveForward is
		// released.
		Host.Frame(s.TouchOn("TurnLeft_Btn", S), s.TouchOn("MoveForward_Btn", B));
		Host.Frame(s.TouchOn("TurnLeft_Btn", S), Off(E));
		Assert.EndsWith("sounds on 1 | MoveForward=False MoveBack=False TurnLeft=True TurnRight=False", s.Status());
	}

	[Fact]
	public void BackgroundSoundFollowsTheModelAndTheRaceCarResetsTheScene()
	{
		DrivingScene s = Play.Driving();
		GameObject[] bg = new GameObject[7];
		// Seven separate background sources; Muted lists their mute flags in order, as 1 for muted
		// and 0 for not.
		for (int i = 0; i < 7; i++) (bg[i] = new GameObject("bg" + i)).AddComponent<AudioSource>();
		Sound_Active a = s.Add("A").AddComponent<Sound_Active>();
		a.Sound_BG = bg[0];
		a.Game_Object = s["Excavator_DetectObject"];
		Sound_Toggle t = s.Add("T").AddComponent<Sound_Toggle>();
		t.Sound1_BG = bg[1];
		t.Sound2_BG = bg[2];
		t.Sound3_BG = bg[3];
		t.Game_Object = s["FireEngine_DetectObject"];
		Buick_CarSound_Active bu = s.Add("Bu").AddComponent<Buick_CarSound_Active>();
		bu.Sound_BG = bg[4];
		bu.Game_Object = s["Buick_DetectObject"];
		PoliceCar_CarSound_Active p = s.Add("P").AddComponent<PoliceCar_CarSound_Active>();
		p.Sound_BG = bg[5];
		p.Game_Object = s["PoliceCar_DetectObject"];
		buickCar_SoundToggle r = s.Wire(s.Add("R").AddComponent<buickCar_SoundToggle>());
		r.Sound_RaceCar = bg[6];
		r.Btn_All = s["Btn"];
		// The RaceModel Renderer starts hidden, so the race car's script stays idle through the
		// four cards.
		Renderer race = (r.Game_Object = s.Add("RaceModel")).AddComponent<Renderer>();
		race.enabled = false;
		string Muted() => string.Concat(System.Array.ConvertAll(bg, o => o.GetComponent<AudioSource>().mute ? 1 : 0));
		string got = "";
		Host.Frame();
		// Each car card is shown for one frame and then hidden again, and the mute pattern it gave
		// is recorded.
		foreach (string car in new[] { "Excavator", "FireEngine", "Buick", "PoliceCar" })
		{
			s.Card(car).enabled = true;
			Host.Frame();
			got += Muted() + " ";
			s.Card(car).enabled = false;
		}
		Host.Frame(s.TouchOn("MoveForward_Btn", B));
		// Reading the digits as bg0 to bg6: Excavator unmutes bg0 only, FireEngine bg1 to bg3,
		// Buick bg4 and PoliceCar bg5; with no card shown and a drive button pressed, all seven
		// are muted.
		Assert.Equal("0111111 1000111 1111011 1111101 1111111", got + Muted());
		// The status still names PoliceCar after its card was hidden, so it keeps the last car
		// shown.
		Assert.StartsWith("shown PoliceCar", s.Status());
		race.enabled = true;
		Host.Frame();
		// Showing the race model unmutes only bg6 and resets the scene: no car is shown, SoundNum
		// is 3, MoveForward and Btn are off, and PoliceCar_DetectObject is active.
		Assert.Equal("1111110", Muted());
		Assert.StartsWith("shown - | SoundNum 3 | sounds on - |", s.Status());
		Assert.False(MoveForward_Btn.MoveForward || s["Btn"].activeSelf);
		Assert.True(s["PoliceCar_DetectObject"].activeSelf);
		race.enabled = false;
		s.Card("PoliceCar").enabled = true;
		Host.Frame();
		// After the reset, a PoliceCar card that is shown is reported again.
		Assert.StartsWith("shown PoliceCar", s.Status());
	}

	[Fact]
	public void ButtonStateSilencesTheBuickAndPoliceSourcesApartFromMute()
	{
		Play.NewScene();
		GameObject card = new GameObject("card");
		Renderer shown = card.AddComponent<Renderer>();
		AudioSource[] a = new AudioSource[2];
		Buick_CarSound_Active bu = Play.With("b", out a[0]).AddComponent<Buick_CarSound_Active>();
		bu.Sound_BG = a[0].gameObject;
		bu.Game_Object = card;
		PoliceCar_CarSound_Active p = Play.With("p", out a[1]).AddComponent<PoliceCar_CarSound_Active>();
		p.Sound_BG = a[1].gameObject;
		p.Game_Object = card;
		// BtnState is static on each class, and both scripts watch the one card Renderer.
		Buick_CarSound_Active.BtnState = PoliceCar_CarSound_Active.BtnState = true;
		Host.Frame();
		Assert.All(a, x => Assert.False(x.enabled || x.mute));
		Buick_CarSound_Active.BtnState = PoliceCar_CarSound_Active.BtnState = false;
		shown.enabled = false;
		Host.Frame();
		// With BtnState set, both sources end up disabled and not muted; with it clear and the
		// card hidden, they are enabled and muted.
		Assert.All(a, x => Assert.True(x.enabled && x.mute));
	}

	[Fact]
	public void TapResetsDetectionAndStopsTheCarOnce()
	{
		DrivingScene s = Play.Driving();
		GameObject reset = Play.Button("Reset", 100, 800);
		s.Wire(reset.AddComponent<Load_ExperienceVersion>());
		Transform car = s["Buick"].transform;
		s["Buick"].SetActive(true);
		Host.Frame();
		// The Buick is forced active, and after one frame it is inactive again while its card is
		// hidden.
		Assert.False(s["Buick"].activeSelf);
		s.Card("Buick").enabled = true;
		Play.Frames(2);
		Touch fwd = s.TouchOn("MoveForward_Btn", S);
		Host.Frame(s.TouchOn("MoveForward_Btn", B));
		Play.Frames(8, fwd);
		// The reset press is touch 0, the one Host.Pointer raycasts, with the forward finger held
		// as touch 1.
		Host.Frame(Play.At(reset, B), fwd);
		Assert.True(s["Buick_ImageTargert"].activeSelf);
		Host.Frame(Play.At(reset, E), fwd);
		Play.Frames(5, fwd);
		// Five frames after the reset tap ends, with forward still held, the car is back at z 0
		// and the image target is inactive, so a finger that is still held does not drive again.
		Assert.Equal(0f, car.position.z, 3);
		Assert.False(s["Buick_ImageTargert"].activeSelf);
		Host.Frame(s.TouchOn("MoveForward_Btn", B));
		Play.Frames(9, fwd);
		// A fresh press drives again: 10 frames (Began plus 9 Stationary) leave the car at z -50.
		Assert.Equal(-50f, car.position.z, 3);
	}

	[Fact]
	public void LabelsShowTheButtonFlags()
	{
		DrivingScene s = Seen("Buick");
		Touch T(string b, TouchPhase p) => s.TouchOn(b + "_Btn", p);
		Host.Frame(T("MoveForward", B), T("TurnLeft", B));
		// With several buttons touched at once, each flag follows the Began and Ended phases of
		// its own touch, whatever the other touches do.
		Assert.EndsWith("MoveForward=True MoveBack=False TurnLeft=True TurnRight=False", s.Status());
		Host.Frame(T("MoveForward", S), T("TurnLeft", E), T("MoveBack", B));
		Assert.EndsWith("MoveForward=True MoveBack=True TurnLeft=False TurnRight=False", s.Status());
		Host.Frame(T("MoveForward", E), T("MoveBack", E), T("TurnRight", B));
		Assert.EndsWith("MoveForward=False MoveBack=False TurnLeft=False TurnRight=True", s.Status());
	}
}
