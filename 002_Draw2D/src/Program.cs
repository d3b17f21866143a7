using System;

namespace Draw2D
{
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Disposing the game after Run returns releases its graphics resources.
            using (var game = new CGame())
                game.Run();
        }
    }
}
