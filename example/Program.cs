// Starts the example: `dotnet run --project example [width height]`, then one command a line.
using System;
using System.IO;

public static class Program
{
	public static void Main(string[] args)
	{
		int width = args.Length > 1 ? int.Parse(args[0]) : 1280;
		int height = args.Length > 1 ? int.Parse(args[1]) : 720;
		var scene = new ExampleScene(width, height, Path.Combine(AppContext.BaseDirectory, "Data"));
		string line;
		while (!scene.Quit && (line = Console.ReadLine()) != null)
			scene.Run(line);
	}
}
