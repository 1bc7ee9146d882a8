// Stand-in for the circular gauge control: it holds the value it is given and draws nothing.
using System.Windows.Controls;

namespace CircularGauge
{
    public class CircularGaugeControl : Control
    {
        public double CurrentValue { get; set; }
    }
}
