// The start: boots the first scene, then reads typed commands (see README), one a line.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Shell.Boot();
		string line;
		while (!Runtime.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string output = Shell.Run(line);
			if (output.Length > 0) Console.WriteLine(output);
		}
	}
}
