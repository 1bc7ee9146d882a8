using System.Windows;

namespace VelvaVo
{
    /// <summary>
    /// The main window: one tab per screen.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
