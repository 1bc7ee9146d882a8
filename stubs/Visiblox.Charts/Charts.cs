// Stand-in for the Visiblox chart library (a chart renderer is not rebuilt here): the types and
// members the program uses. A chart holds its axes, ranges, series and points, and draws nothing;
// an axis's actual range is the range it was given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Visiblox.Charts.Primitives;

namespace Visiblox.Charts
{
    public interface IRange
    {
        IComparable Minimum { get; }
        IComparable Maximum { get; }
        IComparable EffectiveMinimum { get; }
        IComparable EffectiveMaximum { get; }
    }

    public class DoubleRange : IRange
    {
        public DoubleRange(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public IComparable Minimum { get; private set; }
        public IComparable Maximum { get; private set; }
        public IComparable EffectiveMinimum { get { return Minimum; } }
        public IComparable EffectiveMaximum { get { return Maximum; } }
    }

    public interface IAxis
    {
        IRange Range { get; set; }
        IRange ActualRange { get; }
    }

    public class LinearAxis : Control, IAxis
    {
        public IRange Range { get; set; }

        public IRange ActualRange
        {
            // With no Range set, this stub gives a range from 0 to 0; Visiblox works the actual
            // range out from the data of the axis's series.
            get { return Range ?? new DoubleRange(0, 0); }
        }

        private bool showAxis = true, showMajorGridlines = true;

        public bool ShowAxis { get { return showAxis; } set { showAxis = value; } }
        public bool ShowMajorGridlines { get { return showMajorGridlines; } set { showMajorGridlines = value; } }
        public bool ShowMinorGridlines { get; set; }

        protected virtual string GetFormattedDataValueInternal(double value, string format)
        {
            return value.ToString(format);
        }
    }

    public interface IDataPoint
    {
        IComparable X { get; }
        IComparable Y { get; }
    }

    public class DataPoint<TX, TY> : IDataPoint where TX : IComparable where TY : IComparable
    {
        public DataPoint(TX x, TY y)
        {
            X = x;
            Y = y;
        }

        public TX X { get; private set; }
        public TY Y { get; private set; }
        IComparable IDataPoint.X { get { return X; } }
        IComparable IDataPoint.Y { get { return Y; } }
    }

    public interface IDataSeries : IEnumerable, INotifyCollectionChanged
    {
        string Title { get; set; }
        ISearchableSeries GetSearchableSeries();
        ISearchableSeries GetSearchableSeries(Comparison<IDataPoint> comparison);
    }

    public class DataSeries<TX, TY> : ObservableCollection<DataPoint<TX, TY>>, IDataSeries where TX : IComparable where TY : IComparable
    {
        public string Title { get; set; }

        public void Add(TX x, TY y)
        {
            Add(new DataPoint<TX, TY>(x, y));
        }

        public ISearchableSeries GetSearchableSeries()
        {
            return null;
        }

        public ISearchableSeries GetSearchableSeries(Comparison<IDataPoint> comparison)
        {
            return null;
        }
    }

    public class RenderProximityFilterStrategy
    {
        public double Tolerance { get; set; }
    }

    /// <summary>
    /// Shows the points of another series; with nothing drawn, no point is filtered out.
    /// </summary>
    public class FilteredDataSeries : IDataSeries
    {
        public IDataSeries OriginalDataSeries { get; set; }
        public IChartSeries ChartSeries { get; set; }
        public RenderProximityFilterStrategy FilterStrategy { get; set; }
        public string Title { get; set; }

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add { OriginalDataSeries.CollectionChanged += value; }
            remove { OriginalDataSeries.CollectionChanged -= value; }
        }

        public IEnumerator GetEnumerator()
        {
            return OriginalDataSeries.GetEnumerator();
        }

        public ISearchableSeries GetSearchableSeries()
        {
            return null;
        }

        public ISearchableSeries GetSearchableSeries(Comparison<IDataPoint> comparison)
        {
            return null;
        }
    }

    public interface IChartSeries
    {
        IDataSeries DataSeries { get; set; }
        IAxis YAxis { get; set; }
        void Invalidate();
    }

    public class LineSeries : Control, IChartSeries
    {
        public IDataSeries DataSeries { get; set; }
        public IAxis YAxis { get; set; }
        public Brush AreaFill { get; set; }

        public void Invalidate()
        {
        }
    }

    [ContentProperty("Behaviours")]
    public class BehaviourManager : FrameworkElement
    {
        private readonly List<FrameworkElement> behaviours = new List<FrameworkElement>();

        public List<FrameworkElement> Behaviours { get { return behaviours; } }
    }

    public class TrackballBehaviour : FrameworkElement, INotifyPropertyChanged
    {
        private readonly List<IDataPoint> currentPoints = new List<IDataPoint>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The point of each series under the trackball.
        /// </summary>
        public List<IDataPoint> CurrentPoints { get { return currentPoints; } }
    }

    public class ZoomBehaviour : FrameworkElement
    {
        public event EventHandler ZoomStarted;
        public event EventHandler ZoomEnded;
    }

    public class PanBehaviour : FrameworkElement
    {
        public event EventHandler PanStarted;
        public event EventHandler PanEnded;
    }

    public class Chart : Control
    {
        public IAxis XAxis { get; set; }
        public IAxis YAxis { get; set; }
        private readonly List<IAxis> additionalSecondaryYAxes = new List<IAxis>();
        private readonly List<IChartSeries> series = new List<IChartSeries>();

        public List<IAxis> AdditionalSecondaryYAxes { get { return additionalSecondaryYAxes; } }
        public List<IChartSeries> Series { get { return series; } }
        public BehaviourManager Behaviour { get; set; }
    }
}

namespace Visiblox.Charts.Primitives
{
    public interface ISearchableSeries
    {
    }

    public static class InvalidationHandler
    {
        public static bool ForceImmediateInvalidate { get; set; }
    }
}
