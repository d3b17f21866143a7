namespace Draw2D_GHNet_CS
{
#if WINDOWS || LINUX
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (var game = new CGame())
            {
                game.Run();
            }
        }
    }
#endif
}
