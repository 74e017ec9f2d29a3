// The start: does the host's part, as the Unity editor's scene and player would. It builds the
// menu scene in code, runs the engine loop and reads commands, one a line, from standard input.
using System;

public static class Program
{
	public static void Main()
	{
		Scene.Build();
		Scene.Wait(3f);
		Console.WriteLine(Scene.Screen());
		string line;
		while (!UnityEngine.Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string said = Scene.Command(line.Trim());
			if (said != null)
			{
				Console.WriteLine(said);
				continue;
			}
			Scene.Wait(1f);
			Console.WriteLine(Scene.Screen());
		}
	}
}
