/*
 * Starts the game loop and disposes the game once Run returns.
 */
using System;

namespace RalriNix
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            using (var game = new Game1())
            {
                game.Run();
            }
        }
    }
}
