using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Example
{
    /// <summary>
    /// The start: loads the first scene with the Lua scripts from the folder on the command line
    /// (default: the Lua folder beside the program) and runs the given number of frames, each for its
    /// frame time (1/60 s) as the engine does.
    /// Usage: Example [script folder] [frames]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string scriptFolder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "Lua"));
            int frames = args.Length > 1 ? int.Parse(args[1]) : 600;
            GameScene scene = GameScene.Load(scriptFolder);
            Stopwatch clock = Stopwatch.StartNew();
            for (int i = 1; i <= frames; i++)
            {
                scene.Run(1);
                TimeSpan rest = TimeSpan.FromSeconds(i / 60.0) - clock.Elapsed;
                if (rest > TimeSpan.Zero)
                {
                    Thread.Sleep(rest);
                }
            }

            scene.Quit();
            Console.WriteLine("Ran {0} frames.", frames);
            return 0;
        }
    }
}
