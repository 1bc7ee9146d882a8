using System.Windows;

namespace VelvaVo
{
    /// <summary>
    /// The program's start: App.xaml opens MainWindow.
    /// </summary>
    public partial class VelvaVoApp : Application
    {
    }
}
