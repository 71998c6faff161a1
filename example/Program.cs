using System;
using System.IO;

namespace Example
{
    /// <summary>
    /// The start: loads the first scene with the Lua scripts from the folder on the command line
    /// (default: the Lua folder beside the program) and runs frames until the game quits.
    /// Usage: Example [script folder] [frame limit]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string scriptFolder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "Lua"));
            int maxFrames = args.Length > 1 ? int.Parse(args[1]) : 600;
            GameScene scene = GameScene.Load(scriptFolder);
            int frames = scene.Run(maxFrames);
            scene.Quit();
            Console.WriteLine("Ran {0} frames.", frames);
            return 0;
        }
    }
}
