/*
 * Builds the scene, shows the Buick card, drives forward and left, then swaps to the race car card
 * and reverses, printing the scene's status after each step.
 */
using System;
using UnityEngine;

/// <summary>Plays a short session in the driving scene and prints what each step did.</summary>
public static class Program
{
	public static void Main()
	{
		DrivingScene scene = new DrivingScene();
		Host.Frame();
		Print("scene loaded", scene);
		scene.Card("Buick").enabled = true;
		Host.Frame();
		Host.Frame();
		Print("Buick card seen", scene);
		Host.Frame(scene.TouchOn("MoveForward_Btn", TouchPhase.Began));
		Print("MoveForward_Btn pressed", scene);
		// Began, then 59 Stationary frames, then Ended: the same touches Hold sends for one
		// second.
		for (int i = 1; i < 60; i++) Host.Frame(scene.TouchOn("MoveForward_Btn", TouchPhase.Stationary));
		Host.Frame(scene.TouchOn("MoveForward_Btn", TouchPhase.Ended));
		Print("MoveForward_Btn released after 1 s", scene);
		scene.Hold("TurnLeft_Btn", 1.5f);
		Print("TurnLeft_Btn held 1.5 s", scene);
		scene.Card("Buick").enabled = false;
		scene.Card("RaceCar").enabled = true;
		Host.Frame();
		Host.Frame();
		Print("race car card seen", scene);
		scene.Hold("MoveBack_Btn", 1);
		Print("MoveBack_Btn held 1 s", scene);
	}

	static void Print(string step, DrivingScene scene)
	{
		// Padding to 38 characters lines the status columns up.
		Console.WriteLine(step.PadRight(38) + scene.Status());
	}
}
