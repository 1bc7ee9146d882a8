/*
 * Hosts a workout editor whose list of intervals and repeat blocks is edited through buttons and
 * drag-and-drop, charted, and saved to or loaded from files. Every change to the workout list goes
 * through workoutList_ListChanged, which rebuilds the chart targets, recomputes the workout
 * intensity and clears the _saved flag. Saving and creating a new workout set that flag again.
 * NewWorkout_Click reads it to decide whether to offer a save first. Loading a saved workout
 * replaces MyWorkout, so the list-change handler must be moved to the new list. DragOver records
 * whether Ctrl is held in a shared field that Drop then reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using GongSolutions.Wpf.DragDrop;
using Media = System.Windows.Media;
using System.Xml;

using VelvaVo;

namespace App.Profiles
{
    public sealed partial class WorkoutEditor : UserControl, IDropTarget, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Listeners are told which state to move to next; NewWorkout_Click raises it with an empty
        /// string before resetting the editor.
        /// </summary>
        public delegate void NextStateHandler(object sender, NextStateEventArgs e);
        private NextStateHandler nextState;

        public void AddNextStateHandler(NextStateHandler handler)
        {
            nextState += handler;
        }

        public void RemoveNextStateHandler(NextStateHandler handler)
        {
            nextState -= handler;
        }

        /// <summary>
        /// The sender argument is ignored; listeners always receive this control as sender.
        /// </summary>
        protected void RaiseNextState(object sender, NextStateEventArgs e)
        {
            if (nextState != null)
            {
                nextState(this, e);
            }
        }

        private Workout _myWorkout = new Workout();
        /// <summary>
        /// The setter raises PropertyChanged because the control is its own DataContext, so
        /// bindings to MyWorkout pick up a replaced workout.
        /// </summary>
        public Workout MyWorkout
        {
            get { return _myWorkout; }
            set
            {
                _myWorkout = value;
                OnPropertyChanged("MyWorkout");
            }
        }

        protected void OnPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Folder that saves are written to and where the open dialog starts.
        /// </summary>
        private readonly string savesPath = AppPaths.dataRoot + @"\Saves";

        /// <summary>
        /// True until the workout list changes; set again by a successful save or a new workout.
        /// </summary>
        private bool _saved = true;

        #region Drag and Drop
        /// <summary>
        /// Set in DragOver from the Ctrl key and read in Drop, so a drop acts on the key state seen
        /// during the last drag-over.
        /// </summary>
        private bool copy;

        /// <summary>
        /// A multi-item drag arrives as a sequence while a single item does not; this gives both
        /// one shape. Strings are enumerable too, so they are kept whole rather than split into
        /// characters.
        /// </summary>
        protected static IEnumerable WrapDropData(object data)
        {
            if (data is IEnumerable && !(data is string))
            {
                return (IEnumerable)data;
            }
            else
            {
                return Enumerable.Repeat(data, 1);
            }
        }
        /// <summary>
        /// Each dropped item is inserted as a clone, and insertIndex is bumped per item so a
        /// multi-item drop keeps its order. On a move the dragged data is then taken out of the
        /// source list.
        /// </summary>
        void IDropTarget.Drop(IDropInfo dropInfo)
        {

            int insertIndex = dropInfo.InsertIndex;
            var destinationList = GetSourceList(dropInfo.TargetCollection);
            var data = WrapDropData(dropInfo.Data);
            var sourceList = GetSourceList(dropInfo.DragInfo.SourceCollection);

            foreach (ObservableObject item in data)
            {
                destinationList.Insert(insertIndex++, item.Clone());
            }

            if (!copy)
            {
                sourceList.Remove(dropInfo.Data);
            }
        }

        // Process the drag-over event
        void IDropTarget.DragOver(IDropInfo dropInfo)
        {
            // Drops that fail CanAcceptDrop get no effect or insert adorner, so the library shows
            // them as not allowed.
            if (CanAcceptDrop(dropInfo))
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    dropInfo.Effects = DragDropEffects.Copy;
                    copy = true;
                }
                else
                {
                    dropInfo.Effects = DragDropEffects.Move;
                    copy = false;
                }
                dropInfo.DropTargetAdorner = DropTargetAdorners.Insert;
            }
        }

        /// <summary>
        /// Bound controls may expose a collection view; unwrapping gives the list underneath. The
        /// result is null when neither is an IList.
        /// </summary>
        protected static IList GetSourceList(IEnumerable enumerable)
        {
            if (enumerable is ICollectionView)
            {
                return ((ICollectionView)enumerable).SourceCollection as IList;
            }
            else
            {
                return enumerable as IList;
            }
        }

        /// <summary>
        /// A drop within one collection is a reorder and only needs a backing list. Drags out of a
        /// control whose items are not bound to a collection are refused. Otherwise the item types
        /// must fit and the target must not lie inside the dragged item, which keeps a container
        /// from being dropped into itself.
        /// </summary>
        protected static bool CanAcceptDrop(IDropInfo dropInfo)
        {
            if (dropInfo.DragInfo.SourceCollection == dropInfo.TargetCollection)
            {
                return GetSourceList(dropInfo.TargetCollection) != null;
            }

            
            if (dropInfo.DragInfo.SourceCollection is ItemCollection)
            {
                return false;
            }
            return IsCompatibleTarget(dropInfo.TargetCollection, dropInfo.Data)
                && !IsNestedIn(dropInfo.VisualTargetItem, dropInfo.DragInfo.VisualSourceItem);
        }

        /// <summary>
        /// Climbs from the target's item container through each enclosing ItemsControl; meeting the
        /// dragged item on the way means the target is nested inside it.
        /// </summary>
        protected static bool IsNestedIn(UIElement targetItem, UIElement sourceItem)
        {
            ItemsControl ic = ItemsControl.ItemsControlFromItemContainer(targetItem);

            while (ic != null)
            {
                if (ic == sourceItem) return true;
                ic = ItemsControl.ItemsControlFromItemContainer(ic);
            }

            return false;
        }

        /// <summary>
        /// Collects every IEnumerable&lt;T&gt; the target's type implements. If there are any, the
        /// dragged items' common base class must be assignable to one of those T; for a list
        /// implementing IEnumerable&lt;WorkoutInterval&gt;, dragged items must share a base class
        /// assignable to WorkoutInterval. A target with no generic enumerable interface is accepted
        /// only if it is an IList.
        /// </summary>
        protected static bool IsCompatibleTarget(IEnumerable targetCollection, object data)
        {
            TypeFilter typeFilter = delegate(Type typeObj, Object criteriaObj)
            {
                return typeObj.IsGenericType && typeObj.GetGenericTypeDefinition() == typeof(IEnumerable<>);
            };

            Type[] enumerableTypes = targetCollection.GetType().FindInterfaces(typeFilter, null);
            var types = enumerableTypes
                .Select(type => type.GetGenericArguments().Single());

            if (types.Count() > 0)
            {
                Type dragType = GongSolutions.Wpf.DragDrop.Utilities.TypeUtilities.GetCommonBaseClass(WrapDropData(data));
                return types.Any(type => type.IsAssignableFrom(dragType));
            }
            else
            {
                return (targetCollection is IList);
            }
        }
        #endregion

        /// <summary>
        /// The item types the templates show; they live in the Core assembly's global namespace,
        /// which XAML can't name.
        /// </summary>
        public static readonly Type IntervalType = typeof(WorkoutInterval), BlockType = typeof(IntervalBlock);

        public WorkoutEditor()
        {
            InitializeComponent();

            // Binding paths in the XAML resolve against this control, so MyWorkout and the item
            // types are reached directly.
            DataContext = this;
            profileChart.UserProfile = new RiderProfile { Ftp = 100 };
            // This handler is tied to the current list instance. Whenever MyWorkout is replaced,
            // the handler must be moved to the new list, as LoadVelvavoRideFile does.
            MyWorkout.WorkoutList.ListChanged += new ListChangedEventHandler(workoutList_ListChanged);
            profileChart.ResetMuscleOxygenLayout();
        }

        /// <summary>
        /// Rebuilds the chart targets from the whole list on every change, then derives the
        /// intensity from those targets; this runs for any edit, drag-drop, removal or load into
        /// the list.
        /// </summary>
        void workoutList_ListChanged(object sender, ListChangedEventArgs e)
        {
            profileChart.RebuildTargetValues(MyWorkout.WorkoutList);
            MyWorkout.Intensity = PowerStatistics.ComputeTargetNormalizedPower(profileChart.TargetValues);
            _saved = false;
        }

        #region File menu
        /// <summary>
        /// Saving from the menu always shows a confirmation on success.
        /// </summary>
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            SaveWorkout(true);
        }

        /// <summary>
        /// Three stages run in order and each runs only while no error has been recorded, so the
        /// first failure decides the message shown. The path is the saves folder plus the workout
        /// name and extension.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void SaveWorkout(bool showConfirmation)
        {
            string errorMessage = string.Empty;
            string title = MyWorkout.WorkoutName;
            string workoutFileName = savesPath + @"\" + title + Workout.FileExtension;

            // A dot would disturb the extension and a backslash would add a folder level, so such
            // names are refused before any file access.
            if (MyWorkout.WorkoutName.Contains(".") || MyWorkout.WorkoutName.Contains(@"\"))
            {
                errorMessage = @"VelvaVo does not support `\` or `.` characters in Workout names. "
                    + "Please remove these characters from the Workout name.";
            }

            if (errorMessage == string.Empty)
            {
                // Constructing FileInfo throws on a malformed path, so a bad name is caught here
                // before the folder is created or anything is written.
                try
                {
                    // ReSharper disable once UnusedVariable
                    FileInfo workoutFile = new FileInfo(workoutFileName);
                }
                catch (Exception fileCheckException)
                {
                    errorMessage = @"Error accessing file:" + fileCheckException.Message;
                }
            }

            if (errorMessage == string.Empty)
            {
                try
                {
                    // Creates the saves folder on first save; existing folders are left as they
                    // are.
                    Directory.CreateDirectory(Path.GetDirectoryName(workoutFileName));
                    using (XmlTextWriter writer = new XmlTextWriter(workoutFileName, null))
                    {
                        writer.Formatting = Formatting.Indented;

                        //Write XML data
                        writer.WriteStartDocument();
                        writer.WriteComment("VelvaVo Workout File - http://workouts.example/");
                        writer.WriteStartElement("WorkoutFile");

                        writer.WriteStartAttribute("WorkoutName");
                        writer.WriteString(MyWorkout.WorkoutName);
                        writer.WriteEndAttribute();

                        writer.WriteStartAttribute("WorkoutType");
                        writer.WriteString(MyWorkout.WorkoutType);
                        writer.WriteEndAttribute();

                        writer.WriteStartAttribute("Intensity");
                        writer.WriteString(Convert.ToString(MyWorkout.Intensity, CultureInfo.InvariantCulture));
                        writer.WriteEndAttribute();

                        // The attribute is only written when true, so a missing IsFtpTest
                        // attribute means false.
                        if (MyWorkout.IsFtpTest)
                        {
                            writer.WriteStartAttribute("IsFtpTest");
                            writer.WriteString(Convert.ToString(MyWorkout.IsFtpTest, CultureInfo.InvariantCulture));
                            writer.WriteEndAttribute();
                        }

                        // Two base64 preview images are stored, a 100 by 50 thumbnail and a 400 by
                        // 200 preview.
                        string thumbnail = MyWorkout.RenderPreviewBase64(100, 50);
                        writer.WriteStartAttribute("Thumbnail");
                        writer.WriteString(thumbnail);
                        writer.WriteEndAttribute();

                        string preview = MyWorkout.RenderPreviewBase64(400, 200);
                        writer.WriteStartAttribute("Preview");
                        writer.WriteString(preview);
                        writer.WriteEndAttribute();

                        // Top-level intervals become Interval elements and repeat blocks become
                        // IntervalArray elements with an Iterations count and nested Interval
                        // elements. Top-level intervals of zero length are left out, as are items
                        // of any other type.
                        foreach (object item in MyWorkout.WorkoutList)
                        {
                            var step = item as WorkoutInterval;
                            var reps = item as IntervalBlock;
                            if ((step != null) && (step.IntervalLength > 0))
                            {
                                WriteBlock(step, writer);
                            }
                            else if (reps != null)
                            {
                                writer.WriteStartElement("IntervalArray");
                                writer.WriteStartAttribute("Iterations");
                                writer.WriteString(Convert.ToString(reps.Iterations, CultureInfo.InvariantCulture));
                                writer.WriteEndAttribute();
                                foreach (WorkoutInterval interval in reps.IntervalArray)
                                {
                                    WriteBlock(interval, writer);
                                }
                                writer.WriteEndElement();
                            }
                        }

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Close();
                    }
                    // Only reached after the whole document was written; a failed write leaves
                    // _saved as it was, which NewWorkout_Click relies on to keep the current
                    // workout.
                    _saved = true; 
                }
                catch (Exception writeException)
                {
                    errorMessage = @"Error accessing file:" + writeException.Message;
                }
            }
            // On failure the error dialog replaces the confirmation.
            if (errorMessage != string.Empty)
            {
                MessageDialogs.ShowMessageWithButtons(errorMessage, @"File Save Error", MessageBoxButton.OK);
                return;
            }
            if (showConfirmation)
            {
                MessageDialogs.ShowMessageWithButtons("Workout \"" + MyWorkout.WorkoutName + "\" saved.", "Workout Saved", MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Writes one interval as an attribute-only element, with numbers in invariant culture so a
        /// decimal point is always a dot; the description is stored under the
        /// PhysiologicalStatistic attribute, and the transition type is written as its enum name.
        /// </summary>
        private static void WriteBlock(WorkoutInterval interval, XmlTextWriter writer)
        {
            writer.WriteStartElement("Interval");

            writer.WriteStartAttribute("IntervalLength");
            writer.WriteString(Convert.ToString(interval.IntervalLength, CultureInfo.InvariantCulture));
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("PercentOfFtp");
            writer.WriteString(Convert.ToString(interval.PercentOfFtp, CultureInfo.InvariantCulture));
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("TransitionType");
            writer.WriteString(Convert.ToString(interval.TransitionType, CultureInfo.InvariantCulture));
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("PhysiologicalStatistic");
            writer.WriteString(Convert.ToString(interval.Description, CultureInfo.InvariantCulture));
            writer.WriteEndAttribute();

            writer.WriteEndElement();
        }

        /// <summary>
        /// A file that loads as null is dropped without a message.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void LoadVelvavoRideFile(string fileName)
        {
            // A file that can't be read or parsed leaves the current workout as it was.
            Workout loaded;
            try
            {
                loaded = Workout.LoadFromFile(fileName);
            }
            catch (Exception readException)
            {
                MessageDialogs.ShowMessage(readException.Message);
                return;
            }
            if (loaded == null)
            {
                return;
            }

            // The handler is detached from the old list so edits to the discarded workout no
            // longer update the chart.
            if (MyWorkout != null && MyWorkout.WorkoutList != null)
            {
                MyWorkout.WorkoutList.ListChanged -= workoutList_ListChanged;
            }
            profileChart.ClearHistories();
            MyWorkout = loaded;
            MyWorkout.WorkoutList.ListChanged += workoutList_ListChanged;
            // Replacing the workout raises no ListChanged on the new list, so targets and
            // intensity are rebuilt here directly.
            profileChart.RebuildTargetValues(MyWorkout.WorkoutList);
            MyWorkout.Intensity = PowerStatistics.ComputeTargetNormalizedPower(profileChart.TargetValues);
        }

        /// <summary>
        /// Reads a tab-separated file in which rows between the [COURSE DATA] and [END COURSE DATA]
        /// markers hold an end time, a percentage and an optional quoted title. Each row becomes
        /// one step interval covering the time since the previous row. Rows 0/50, 5/50 and 10/80
        /// give a zero span that is skipped, then 5 at 0.5, then 5 at 0.8; each span uses the
        /// percentage of the row where it ends.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void LoadErg(string fileName)
        {
            string line;
            char[] lineSplitter = { '\t' };
            List<string[]> readlines = new List<string[]>();

            // The file name without its extension: "ride.erg" becomes "ride".
            string workoutName = Path.GetFileNameWithoutExtension(fileName);

            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Commas and percent signs are stripped so values such as 1,200 or 50%
                        // parse as plain numbers.
                        line = line.Replace(",", "");
                        line = line.Replace("%", "");

                        string[] splitLine = line.Split(lineSplitter);

                        readlines.Add(splitLine);
                    }
                }
            }
            catch (Exception readException)
            {
                // A file that can't be read leaves the current workout as it was.
                MessageDialogs.ShowMessage(readException.Message);
                return;
            }

            // Reaching this point replaces the name and contents of the current workout in place,
            // so the list-change handler stays attached.
            MyWorkout.WorkoutName = workoutName;

            // remove default workout plan
            MyWorkout.WorkoutList.Clear();

            bool parseValues = false;
            double oldTotalValue = 0;
            string oldTitle = string.Empty;

            foreach (string[] readline in readlines)
            {
                // The end marker is checked before parsing and the start marker after it, so
                // neither marker row is read as data.
                if (readline[0] == "[END COURSE DATA]")
                {
                    parseValues = false;
                }

                if (parseValues && readline.Length >= 2)
                {
                    double totalDuration = Convert.ToDouble(readline[0], CultureInfo.InvariantCulture);
                    double intensity = Convert.ToDouble(readline[1], CultureInfo.InvariantCulture);

                    string title = string.Empty;

                    if (readline.Length >= 3)
                    {
                        title = readline[2].Replace("\"", string.Empty);
                    }

                    // A row with no title reuses the last title seen, so one title covers the
                    // following untitled steps.
                    if (string.IsNullOrWhiteSpace(title))
                    {
                        title = oldTitle;
                    }
                    else
                    {
                        oldTitle = title;
                    }

                    double totalValue = totalDuration - oldTotalValue;

                    // Rows whose time does not advance produce no interval, though they still move
                    // the running end time.
                    if (totalValue > 0)
                    {
                        MyWorkout.WorkoutList.Add(
                            new WorkoutInterval(
                                totalDuration - oldTotalValue,
                                intensity / 100d,
                                TransitionTypeEnum.Step,
                                title)
                        );
                    }

                    oldTotalValue = totalDuration;
                }

                if (readline[0] == "[COURSE DATA]")
                {
                    parseValues = true;
                }
            }
        }

        /// <summary>
        /// _saved is set last because clearing the list passes through the list-change handler,
        /// which marks the workout unsaved.
        /// </summary>
        private void NewWorkout()
        {
            profileChart.ClearHistories();
            MyWorkout.WorkoutList.Clear();
            MyWorkout.WorkoutName = "My Workout";
            MyWorkout.WorkoutType = String.Empty;
            _saved = true;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void NewWorkout_Click(object sender, RoutedEventArgs e)
        {
            // Starting from No means an already saved workout skips the prompt and is replaced at
            // once; Cancel leaves everything unchanged.
            MessageBoxResult dialogResult = MessageBoxResult.No;

            if (!_saved) //prompt if we want to save our current workout first if it's modified
            {
                dialogResult = MessageDialogs.ShowMessageWithButtons(
                    "Do you want to save the current workout first?",
                    "Create New Workout",
                    MessageBoxButton.YesNoCancel);
            }

            //either they're ok with dumping it, or it's already saved (so let's make a new one) 
            if (dialogResult == MessageBoxResult.No) 
            {
                RaiseNextState(this, new NextStateEventArgs(String.Empty));
                NewWorkout();
                return;
            }
            
            if (dialogResult == MessageBoxResult.Yes) //save our current workout 
            {
                    // SaveWorkout shows its own error or confirmation, and _saved tells afterwards
                    // whether it worked.
                    SaveWorkout(true);
                    // A failed save keeps the current workout.
                    if (_saved)
                    {
                        RaiseNextState(this, new NextStateEventArgs(String.Empty));
                        NewWorkout();
                    }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void OpenWorkout_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openSavedWorkoutFileDialog = new OpenFileDialog();

            openSavedWorkoutFileDialog.DefaultExt = Workout.FileExtension;
            openSavedWorkoutFileDialog.Filter =
                "Workout Files|*" + Workout.FileExtension + @"|" +
                "ERG Files|*" + Workout.ErgFileExtension + @"|" +
                "PCV Files|*.pcv" + @"|" +
                "All Files|*.*";

            openSavedWorkoutFileDialog.InitialDirectory = savesPath;

            bool? showOpenDialogResult = openSavedWorkoutFileDialog.ShowDialog();

            // ShowDialog returns a nullable bool, and only true means a file was chosen.
            if ((showOpenDialogResult != null) && (bool)showOpenDialogResult)
            {
                string fileName = openSavedWorkoutFileDialog.FileName;
                // The comparison is exact and case-sensitive, so any other extension, including
                // ERG and PCV files, is read by the tab-separated loader.
                if (Path.GetExtension(fileName) == Workout.FileExtension)
                {
                    LoadVelvavoRideFile(fileName);
                }
                else
                {
                    LoadErg(fileName);
                }
            }
        }

        /// <summary>
        /// The remove button sits in a grid whose DataContext is the row's item, either a single
        /// interval or a whole repeat block.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            // Finds the grid holding the remove button
            Grid parentGrid = Media.VisualTreeHelper.GetParent(sender as DependencyObject) as Grid;

            var item = parentGrid.DataContext as WorkoutInterval;

            IntervalBlock reps = parentGrid.DataContext as IntervalBlock;
            
            if (item != null)
            {
                //it's either a top level item, or belongs to a repeat
                IntervalBlock iteration = FindRepsParent(parentGrid);

                // An interval inside a repeat block is removed from that block, and a block left
                // empty is removed from the workout too.
                if (iteration != null)
                {
                    iteration.IntervalArray.Remove(item);
                    if (iteration.IntervalArray.Count == 0)
                    {
                        MyWorkout.WorkoutList.Remove(iteration);
                    }
                }
                else
                {
                    MyWorkout.WorkoutList.Remove(item);
                }
            }

            if (reps != null)
            {
                MyWorkout.WorkoutList.Remove(reps);
            }

        }

        private void AddInterval_Click(object sender, RoutedEventArgs e)
        {
            AddInterval();
        }

        /// <summary>
        /// A new interval has length 1 at 0.5 of FTP with a step transition and no description.
        /// </summary>
        private void AddInterval()
        {
            MyWorkout.WorkoutList.Add(
                new WorkoutInterval(
                    1,
                    .5,
                    TransitionTypeEnum.Step,
                    string.Empty));
        }
        
        private void AddRepeat_Click(object sender, RoutedEventArgs e)
        {
            AddRepeat();
        }

        /// <summary>
        /// A new repeat block runs 2 iterations of two length-1 step intervals at 0.5 and 0.6.
        /// </summary>
        private void AddRepeat() 
        {
            BindingList<WorkoutInterval> customIntervals = new BindingList<WorkoutInterval>
                                                              {
                                                                  new WorkoutInterval(
                                                                      1,
                                                                      .5,
                                                                      TransitionTypeEnum.Step,
                                                                      string.Empty),
                                                                  new WorkoutInterval(
                                                                      1,
                                                                      .6,
                                                                      TransitionTypeEnum.Step,
                                                                      string.Empty)
                                                              };
            IntervalBlock items = new IntervalBlock(2, customIntervals);
            MyWorkout.WorkoutList.Add(items);
        }

        /// <summary>
        /// Walks up the visual tree from the element's parent to the first framework element bound
        /// to a repeat block. It returns null once the chain reaches something that is not a
        /// FrameworkElement, such as the top of the tree, meaning the item is top-level.
        /// </summary>
        static IntervalBlock FindRepsParent(DependencyObject element)
        {
            DependencyObject parent = Media.VisualTreeHelper.GetParent(element);
            FrameworkElement frameworkElement = parent as FrameworkElement;

            if (frameworkElement == null) return null;

            if (frameworkElement.DataContext is IntervalBlock)
            {
                return frameworkElement.DataContext as IntervalBlock;
            }

            return FindRepsParent(parent);
        }

        #endregion

        /// <summary>
        /// Carries the name of the next state to listeners of the next-state handler.
        /// </summary>
        public sealed class NextStateEventArgs : EventArgs
        {
            private string nextState;

            public NextStateEventArgs(string nextState)
            {
                this.nextState = nextState;
            }

            public string NextState
            {
                get { return nextState; }
                set { nextState = value; }
            }
        }
    }
}
