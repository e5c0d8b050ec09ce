using System.Windows;

namespace Dalsatia.Griffregister.Manager
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

    }

  }
