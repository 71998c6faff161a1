using System;
using System.IO;

namespace Example
{
    /// <summary>
    /// The start: loads the first scene with the Lua scripts from the folder on the command line
    /// (default: the Lua folder beside the program) and runs the given number of frames.
    /// Usage: Example [script folder] [frames]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string scriptFolder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "Lua"));
            int frames = args.Length > 1 ? int.Parse(args[1]) : 600;
            GameScene scene = GameScene.Load(scriptFolder);
            scene.Run(frames);
            scene.Quit();
            Console.WriteLine("Ran {0} frames.", frames);
            return 0;
        }
    }
}
