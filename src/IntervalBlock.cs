/*
 * Represents one repeated group of workout intervals: the intervals in the list are run Iterations
 * times. Any add, remove or reset on the list is re-raised as an IntervalArray property change, so
 * observers of the block hear of edits to the list.
 */
using System.Collections.Generic;
using System.ComponentModel;

public sealed class IntervalBlock : ObservableObject
{
    private int iterations = 1;
    private BindingList<WorkoutInterval> intervalArray = new BindingList<WorkoutInterval>();

    public IntervalBlock(int iterations, BindingList<WorkoutInterval> intervals)
    {
        this.Iterations = iterations;
        // The caller's list instance is kept rather than copied, so edits made through the
        // caller's reference reach this block and raise the handler below.
        this.intervalArray = intervals;

        IntervalArray.ListChanged += (object sender, ListChangedEventArgs e) => {
            RaisePropertyChanged("IntervalArray");
        };
    }

    public int Iterations
    {
        get { return iterations; }
        set
        {
            // There is no range check here, but FromXml raises counts below 1 to 1 before it
            // builds a block.
            iterations = value;
            RaisePropertyChanged("Iterations");
        }
    }

    public BindingList<WorkoutInterval> IntervalArray
    {
        get { return intervalArray; }
    }

    /// <summary>
    /// Each interval goes through its own Clone and the copy gets a new list, so adding or removing
    /// intervals in the copy leaves this block's list unchanged.
    /// </summary>
    public override ObservableObject Clone()
    {
        List<WorkoutInterval> intervals = new List<WorkoutInterval>();

        foreach (WorkoutInterval i in this.intervalArray)
        {
            intervals.Add((WorkoutInterval)i.Clone());
        }

        IntervalBlock ia = new IntervalBlock(iterations, new BindingList<WorkoutInterval>(intervals));
        return ia;
    }
}
