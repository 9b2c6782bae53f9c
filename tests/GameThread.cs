using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// MonoGame binds its window and GL context to the thread that made them, so every test that
    /// touches the game runs its body on this one thread, which owns the one game of the run.
    /// </summary>
    public static class GameThread
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Game game;

        static GameThread()
        {
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>The game (Jammer's own, with its ScreenManager and first screens), started on first
        /// use with one frame run; call only inside Run.</summary>
        public static Game Game
        {
            get
            {
                if (game == null)
                {
                    game = new Jammer.JammerGame();
                    game.RunOneFrame();
                }
                return game;
            }
        }

        public static GraphicsDevice Device => Game.GraphicsDevice;
    }
}
