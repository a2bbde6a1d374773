using System.Threading;
using UnityEngine;

// The start does the engine's part: it sets up what the first scene would, then runs the player loop a frame at a
// time, paced to the frame time, handing the client's received messages to their handlers each frame.
public static class Program
{
	public static void Main()
	{
		CliProto.AddEncode_Decode();
		HeaderProto.AddEncode_Decode();
		// The first scene's root object gets the game's start class (LoginUI) once that class is in the build.
		PlayerLoop.CreateSceneObject("LoginUI");
		while (!PlayerLoop.QuitRequested)
		{
			SDNetGlobal.Update();
			PlayerLoop.RunFrame();
			Thread.Sleep((int)(PlayerLoop.FrameTime * 1000));
		}
	}
}
