// Stand-in for the Unity player: boots the first scene and runs the engine's frame loop in real time,
// until Application.Quit or the number of frames given as the first argument.
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : -1;
		SceneTable.Boot();
		Stopwatch clock = Stopwatch.StartNew();
		for (int i = 0; (frames < 0 || i < frames) && !PlayerLoop.QuitRequested; i++)
		{
			PlayerLoop.RunFrame();
			int wait = (int)((i + 1) * PlayerLoop.FrameTime * 1000f - clock.ElapsedMilliseconds);
			if (wait > 0)
				Thread.Sleep(wait);
		}
		return 0;
	}
}
