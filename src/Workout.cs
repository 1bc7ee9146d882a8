/*
 * Represents a training workout: its descriptive fields, its preview images, and a list that mixes
 * single intervals with repeated interval blocks. The total length in minutes is recomputed from
 * that list on every list change. TrainingLoad and WorkoutMmSs are derived from that total and are
 * announced whenever it is set. FromXml and LoadFromFile build a workout from workout-file XML and
 * return null when parsing fails. RenderPreviewBase64 draws the intervals into an offscreen chart
 * and returns the image as base64 PNG; the drawing runs on the UI thread, and callers on other
 * threads wait for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using App.Profiles;
using VelvaVo;
using Visiblox.Charts;
using Visiblox.Charts.Primitives;

public sealed class Workout : ISelectable, INotifyPropertyChanged
{
    /// <summary>
    /// The extensions of the editor's own workout files and of ERG files.
    /// </summary>
    public const string FileExtension = ".workout", ErgFileExtension = ".erg";

    public event PropertyChangedEventHandler PropertyChanged;
    //Variable initialization
    private bool isSelected = false;

    private string comments = null;

    /// <summary>
    /// Subscribing here means every add, remove or reset of WorkoutList reruns the minute total,
    /// including each add FromXml makes while parsing.
    /// </summary>
    public Workout()
    {
        workoutList.ListChanged += workoutList_ListChanged;
    }

    public bool IsSelected
    {
        get { return isSelected; }
        set
        {
            // This setter raises the event only on an actual change, unlike Intensity and
            // WorkoutName, which raise on every set.
            if (isSelected != value)
            {
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
    }

    public double TrainingLoad
    {
        // The load is intensity squared times hours times 100: an intensity of 0.8 over 90 minutes
        // gives 0.64 × 1.5 × 100 = 96. The division by 60 is floating point because workoutMinutes
        // is a double.
        get { return Math.Pow(intensity, 2) * (workoutMinutes / 60) * 100; }
    }

    //Variable initialization
    private double intensity = 0;

    public double Intensity
    {
        get { return intensity; }
        set
        {
            intensity = value;
            OnPropertyChanged("Intensity");
            // TrainingLoad is computed on read and stores nothing, so its change has to be
            // announced along with Intensity.
            OnPropertyChanged("TrainingLoad");
        }
    }

    private string workoutType;

    public string WorkoutType
    {
        get { return workoutType; }
        set
        {
            if (workoutType != value)
            {
                workoutType = value;
                OnPropertyChanged("WorkoutType");
            }
        }
    }

    // Marks a workout used as an FTP test.
    private bool isFtpTest = false;

    public bool IsFtpTest
    {
        get { return isFtpTest; }
        set
        {
            isFtpTest = value;
            OnPropertyChanged("IsFtpTest");
        }
    }

    //Variable initialization
    private string workoutName = "Default Workout Name";

    public string WorkoutName
    {
        get { return workoutName; }
        set
        {
            workoutName = value;
            OnPropertyChanged("WorkoutName");
        }
    }

    //Variable initialization
    private BindingList<ObservableObject> workoutList = new BindingList<ObservableObject>();

    /// <summary>
    /// The property is read-only, but the list itself is mutable; callers edit intervals through
    /// it, which triggers the minute recompute.
    /// </summary>
    public BindingList<ObservableObject> WorkoutList
    {
        get { return workoutList; }
    }

    /// <summary>
    /// Base 64 encoded Portable Network Graphics (PNG) thumbnail of the workout.
    /// </summary>
    private string thumbnail;

    public string ThumbnailBase64String
    {
        get { return thumbnail; }
        set
        {
            thumbnail = value;
            OnPropertyChanged("ThumbnailBase64String");
        }
    }

    /// <summary>
    /// Base 64 encoded Portable Network Graphics (PNG) image that should be a graphical preview of the workout as
    /// designed.
    /// </summary>
    private string preview;

    public string PreviewBase64String
    {
        get { return preview; }
        set
        {
            preview = value;
            OnPropertyChanged("PreviewBase64String");
        }
    }

    //Variable initialization
    private double workoutMinutes = 0;

    public double WorkoutMinutes
    {
        get { return workoutMinutes; }
        set
        {
            workoutMinutes = value;
            OnPropertyChanged("WorkoutMinutes");
            // WorkoutMmSs and TrainingLoad derive from this value.
            OnPropertyChanged("WorkoutMmSs");
            OnPropertyChanged("TrainingLoad");
        }
    }

    public string WorkoutMmSs
    {
        get
        {
            // Whole minutes and rounded seconds, each padded to two digits. 5.25 gives "05:15" and
            // 12.5 gives "12:30"; seconds that round to sixty carry into the minutes.
            int totalSeconds = Convert.ToInt32(workoutMinutes * 60);
            // The seconds above were rounded by Convert.ToInt32, which takes halves to the even
            // neighbour: 2.5 seconds becomes 2 and 3.5 seconds becomes 4.
            int whole = totalSeconds / 60;
            int fraction = totalSeconds % 60;
            string mins = Convert.ToString(whole);
            string secs = Convert.ToString(fraction);

            // Minutes are not capped at two digits; 125 minutes gives "125:00" because padding
            // only lengthens one-digit parts.
            if (mins.Length < 2)
            {
                mins = "0" + mins;
            }

            if (secs.Length < 2)
            {
                secs = "0" + secs;
            }

            return mins + ":" + secs;
        }
    }

    public string WorkoutComments
    {
        get
        {
            return comments;
        }
        set
        {
            comments = value;
            OnPropertyChanged("WorkoutComments");
        }
    }

    /// <summary>
    /// Recomputes the total from scratch on each change. A block counts the sum of its intervals
    /// times Iterations, a plain interval counts its length, and any other ObservableObject adds
    /// nothing. For example, a block of 3 × (4 + 1) plus a 10 minute interval gives 25.
    /// </summary>
    private void workoutList_ListChanged(object sender, ListChangedEventArgs e)
    {
        // Fires when an interval changes, which we apply to the workout.
        double intervalMinutes = 0;
        double iterationMinutes;

        foreach (ObservableObject i_interval in WorkoutList)
        {
            // Both casts are tried because WorkoutList holds single intervals and repeated blocks
            // side by side.
            IntervalBlock ia_interval = i_interval as IntervalBlock;
            WorkoutInterval i = i_interval as WorkoutInterval;

            if (ia_interval != null)
            {
                iterationMinutes = 0;
                foreach (WorkoutInterval nested_interval in ia_interval.IntervalArray)
                {
                    iterationMinutes += nested_interval.IntervalLength;
                }
                iterationMinutes *= ia_interval.Iterations;
                intervalMinutes += iterationMinutes;
            }
            else if (i != null)
            {
                intervalMinutes += i.IntervalLength;
            }
        }

        // Assigned after the loop, so an emptied list gives 0.
        WorkoutMinutes = intervalMinutes;
    }

    /// <summary>
    /// Builds a TrainingDashboard that is never shown, lays it out at the requested pixel size and
    /// draws it into a bitmap. It creates WPF controls, so it must run on the UI thread, which is
    /// why RenderPreviewBase64 dispatches to it.
    /// </summary>
    private RenderTargetBitmap GeneratePreviewImage(int width, int height)
    {
        RenderTargetBitmap image = null;

        // Generate a thumbnail by rendering a workout control.
        InvalidationHandler.ForceImmediateInvalidate = true;
        TrainingDashboard workoutControl = new TrainingDashboard();
        workoutControl.IsDisplayHud = false;
        // The dashboard's own profile gets a fixed FTP of 100 before its targets are built from
        // WorkoutList on the next lines.
        workoutControl.UserProfile.Ftp = 100;

        workoutControl.ResetMuscleOxygenLayout();
        workoutControl.RebuildTargetValues(WorkoutList);

        ((DurationAxis)workoutControl.chart.XAxis).ShowAxis = false;
        ((DurationAxis)workoutControl.chart.XAxis).MinHeight = 0;
        ((DurationAxis)workoutControl.chart.XAxis).Height = 0;
        ((DurationAxis)workoutControl.chart.XAxis).ShowMajorGridlines = false;
        ((DurationAxis)workoutControl.chart.XAxis).ShowMinorGridlines = false;

        ((LinearAxis)workoutControl.chart.YAxis).ShowAxis = false;
        ((LinearAxis)workoutControl.chart.YAxis).MinWidth = 0;
        ((LinearAxis)workoutControl.chart.YAxis).Width = 0;
        ((LinearAxis)workoutControl.chart.YAxis).ShowMajorGridlines = false;
        ((LinearAxis)workoutControl.chart.YAxis).ShowMinorGridlines = false;

        // With both axes hidden and sized to zero, the plot takes up the whole requested width and
        // height.
        workoutControl.chart.Width = width;
        workoutControl.chart.Height = height;

        // Measure and arrange the control.
        Size size = new Size(width, height);
        // The control is not in any window, so layout never runs on its own; without Measure,
        // Arrange and UpdateLayout it would render at zero size and the bitmap would be blank.
        workoutControl.Measure(size);
        workoutControl.Arrange(new Rect(0, 0, width, height));
        workoutControl.UpdateLayout();

        // Render the control into an in-memory bitmap.
        image = new RenderTargetBitmap(width, height, 96d, 96d, PixelFormats.Pbgra32);
        // The bitmap above is at 96 DPI, so one device-independent unit is one pixel and the image
        // is exactly width by height pixels.
        image.Render(workoutControl);

        // Prevent the workout control from immediately re-rendering asynchronously so that we do not
        // actually draw it into the view.
        InvalidationHandler.ForceImmediateInvalidate = false;

        return image;
    }

    /// <summary>
    /// Raises change notifications for five summary properties without changing any value, so bound
    /// views read them again.
    /// </summary>
    public void RaiseSummaryChanged()
    {
        OnPropertyChanged("WorkoutName");
        OnPropertyChanged("WorkoutComments");
        OnPropertyChanged("WorkoutList");
        OnPropertyChanged("PreviewBase64String");
        OnPropertyChanged("WorkoutMinutes");
    }

    /// <summary>
    /// PropertyChanged is null while nothing has subscribed, and the check skips raising in that
    /// case.
    /// </summary>
    protected void OnPropertyChanged(String info)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }

    private static WorkoutInterval ParseIntervalXmlElement(XmlReader reader)
    {
        TransitionTypeEnum transitionType = TransitionTypeEnum.Step;
        string tt = reader.GetAttribute("TransitionType");
        switch (tt)
        {
            case "Step":
                transitionType = TransitionTypeEnum.Step;
                break;
            case "Ramp":
                transitionType = TransitionTypeEnum.Ramp;
                break;
        }

        // Parsing with the invariant culture means a decimal point in the file reads the same on
        // machines whose locale uses a comma.
        double pOfFtp = Convert.ToDouble(reader.GetAttribute("PercentOfFtp"), System.Globalization.CultureInfo.InvariantCulture);
        double intervalLength = Convert.ToDouble(reader.GetAttribute("IntervalLength"), System.Globalization.CultureInfo.InvariantCulture);
        string targetType = reader.GetAttribute("PhysiologicalStatistic");

        return new WorkoutInterval(intervalLength, pOfFtp, transitionType, targetType);
    }

    // Static factory method.
    public static Workout FromXml(System.IO.StringReader stringReader)
    {
        // Any exception thrown while parsing is logged, and the method returns null instead of a
        // partly filled workout.
        Workout workout = new Workout();
        // This is a running total kept alongside the list. It is assigned to WorkoutMinutes at the
        // end and replaces the value that the list's change handler computed during the adds.
        double workoutMinutes = 0;

        try
        {
            using (XmlTextReader reader = new XmlTextReader(stringReader))
            {
                // With no resolver, the reader does not fetch external DTDs or entities that the
                // XML refers to.
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Elements are matched on LocalName, so any namespace prefix is ignored.
                        if (reader.LocalName == "WorkoutFile")
                        {
                            workout.WorkoutName = reader.GetAttribute("WorkoutName");
                            workout.WorkoutType = reader.GetAttribute("WorkoutType");
                            // Convert turns a missing Intensity into 0 and a missing IsFtpTest
                            // into false. A value that can't be parsed throws, and the whole load
                            // returns null.
                            workout.Intensity = Convert.ToDouble(reader.GetAttribute("Intensity"), System.Globalization.CultureInfo.InvariantCulture);
                            workout.IsFtpTest = Convert.ToBoolean(reader.GetAttribute("IsFtpTest"), System.Globalization.CultureInfo.InvariantCulture);
                            workout.ThumbnailBase64String = reader.GetAttribute("Thumbnail");
                            workout.PreviewBase64String = reader.GetAttribute("Preview");
                        }
                        else if (reader.LocalName == "Interval")
                        {
                            WorkoutInterval interval = ParseIntervalXmlElement(reader);
                            workoutMinutes += interval.IntervalLength;
                            // Intervals with zero or negative length are not added, but their
                            // length has already gone into the running total.
                            if (interval.IntervalLength > 0)
                            {
                                workout.workoutList.Add(interval);
                            }
                        }
                        else if (reader.LocalName == "IntervalArray")
                        {
                            List<WorkoutInterval> intervals = new List<WorkoutInterval>();

                            // A missing Iterations attribute converts to 0 and is raised to 1
                            // below, as is any negative count.
                            int iterations = Convert.ToInt32(reader.GetAttribute("Iterations"), System.Globalization.CultureInfo.InvariantCulture);
                            if(iterations < 1)
                            {
                                iterations = 1;
                            }

                            // A self-closing IntervalArray has no children and adds no block at
                            // all.
                            if (!reader.IsEmptyElement)
                            {
                                // Reads the block's child nodes until the first end tag. Children
                                // are not checked for the Interval name, so whitespace nodes are
                                // parsed too.
                                while (reader.Read())
                                {
                                    if (reader.NodeType == XmlNodeType.EndElement)
                                    {
                                        break;
                                    }

                                    WorkoutInterval interval = ParseIntervalXmlElement(reader);
                                    // Each nested length counts once per iteration: 5 minutes in a
                                    // block of 3 adds 15.
                                    workoutMinutes += interval.IntervalLength * iterations;

                                    // An interval is kept if it has a positive percent or a
                                    // positive length, so the all-zero intervals produced by
                                    // whitespace nodes are dropped here.
                                    if (interval.PercentOfFtp > 0.0f || interval.IntervalLength > 0)
                                    {
                                        intervals.Add(interval);
                                    }
                                }

                                // The block is added even when no child passed the filter, which
                                // gives an empty block.
                                workout.workoutList.Add(new IntervalBlock(iterations,
                                    new BindingList<WorkoutInterval>(intervals)));
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Catch if there is something wrong with specified XML file.
            AppLogger.Log("Parsing exception! Msg = " + e.Message + Environment.NewLine + e.StackTrace);
            workout = null;
        }

        if (workout != null)
        {
            // Setting WorkoutMinutes also announces WorkoutMmSs and TrainingLoad.
            workout.WorkoutMinutes = workoutMinutes;
        }

        return workout;
    }

    // Static factory method.
    public static Workout LoadFromFile(string path)
    {
        Workout workout = new Workout();

        AppLogger.Log("Loading path: " + Path.GetFileName(path));

        // Errors from opening or reading the file are not caught here; only parsing errors inside
        // FromXml become a null result.
        using (TextReader tr = System.IO.File.OpenText(path))
        {
            string text = tr.ReadToEnd();

            // Load the workout from the string representation, kind of eats some memory and CPU, but
            // it's cleaner to compartmentalize it.
            workout = Workout.FromXml(new StringReader(text));
        }

        return workout;
    }

    /// <summary>
    /// Returns the preview PNG as base64. On the UI thread it renders directly; on any other thread
    /// it queues the render on the dispatcher and blocks the calling thread until a result arrives.
    /// </summary>
    public string RenderPreviewBase64(int width, int height)
    {
        // Now actually generate the preview.
        RenderState job = new RenderState();
        job.width = width;
        job.height = height;
        job.workout = this;

        // Null marks the job as unfinished, and the wait loop below relies on every path of the
        // queued work setting a non-null value.
        job.base64Png = null;

        // CheckAccess is true only on the thread that owns the application's dispatcher.
        if (Application.Current.Dispatcher.CheckAccess())
        {
            // Preview generating immediately from the main thread.
            RenderTargetBitmap renderTargetBitmap = job.workout.GeneratePreviewImage(job.width, job.height);
            if (renderTargetBitmap != null)
            {
                // The bitmap is encoded as a single PNG frame, and its bytes are base64 encoded
                // for storage in a string.
                MemoryStream ms = new System.IO.MemoryStream();
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
                encoder.Save(ms);
                byte[] binaryData = ms.ToArray();
                job.base64Png = Convert.ToBase64String(binaryData);
            }
            else
            {
                job.base64Png = "";
            }
        }
        else
        {
            // Preview generating on a background thread.
            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                // BeginInvoke returns at once, so this block runs later on the UI thread while the
                // calling thread polls job.base64Png.
                try
                {
                    RenderTargetBitmap renderTargetBitmap = job.workout.GeneratePreviewImage(job.width, job.height);
                    if (renderTargetBitmap != null)
                    {
                        MemoryStream ms = new System.IO.MemoryStream();
                        PngBitmapEncoder encoder = new PngBitmapEncoder();
                        encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
                        encoder.Save(ms);
                        byte[] binaryData = ms.ToArray();
                        job.base64Png = Convert.ToBase64String(binaryData);
                    }
                    else
                    {
                        job.base64Png = "";
                    }
                }
                catch (Exception e)
                {
                    // A failed render gives an empty string, which ends the wait below.
                    AppLogger.Log("Preview render failed: " + e.Message);
                    job.base64Png = "";
                }
            }));

            // Wait for job.base64Png to be not null.
            while (job.base64Png == null)
            {
                // Sleep gives up the thread between checks rather than spinning.
                System.Threading.Thread.Sleep(1);
            }
        }

        return job.base64Png;
    }

    // Helper class to carry render data to the GUI thread.
    private sealed class RenderState
    {
        /// <summary>
        /// Stays null until the render finishes, then holds the base64 PNG or an empty string.
        /// </summary>
        public string base64Png;
        public Workout workout;
        public int width;
        public int height;
    }

}
