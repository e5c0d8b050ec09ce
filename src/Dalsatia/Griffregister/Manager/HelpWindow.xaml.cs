using System.ComponentModel;
using System.Windows;

namespace Dalsatia.Griffregister.Manager
{
    /// <summary>
    /// Help text; while the main window is open, closing only hides it so that "Hilfe" can show it
    /// again.
    /// </summary>
    public partial class HelpWindow : Window
    {
        /// <summary>
        /// Set when the main window has closed; from then on help windows close for real, or the
        /// program would never end.
        /// </summary>
        public static bool mainWindowClosed = false;

        public HelpWindow()
        {
            this.InitializeComponent();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!mainWindowClosed)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
