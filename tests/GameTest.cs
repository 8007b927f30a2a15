using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one global world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh world with the start's scenes and opens the menu, as the start does.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		Screen.width = 1280;
		StaticVariables.sv_ilevelSelected = 1;
		StaticVariables.sv_iselectedCar = 1;
		StaticVariables.sv_iInitialLevel = 0;
		StaticVariables.sv_sLoadScene = null;
		StaticVariables.enum_MenuState = e_MenuState.None;
		VehicleVideoManager.VideoRewardInt = 0;
		SavePoint_GTA.savePointNum = 0;
		Scenes.Register();
		Commands.Open("Menu");
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands) {
			Commands.Run(command);
		}
	}

	protected static GameObject Find(string name) => Commands.Find(name);

	protected static T Get<T>(string name) => Find(name).GetComponent<T>();

	protected static Vector2 Anchored(string name) => ((RectTransform)Find(name).transform).anchoredPosition;

	/// <summary>What the game printed while the commands ran.</summary>
	protected static string Printed(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			Do(commands);
		} finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	protected static void Near(float expected, float actual) => Assert.Equal(expected, actual, 0.01f);

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Near(expected.x, actual.x);
		Near(expected.y, actual.y);
		Near(expected.z, actual.z);
	}
}
