using System.Windows.Forms;

namespace FarseerProject
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();

            MainForm f = new MainForm();
            Game1 g = new Game1(f);
            f.setGame(g);
            f.Show();
            g.Run();
        }
    }
#endif
}
