/*
 * Checks how WorkoutInterval rounds a length given in minutes, and that cloning an IntervalBlock
 * copies its list and the intervals in it.
 */
using System.ComponentModel;
using VelvaVo;
using Xunit;

public class WorkoutIntervalTests
{
    [Theory]
    [InlineData(90.6, 91.0)]  // over half a second left: rounds up to the next second
    [InlineData(90.5, 90.5)]  // half a second: kept
    [InlineData(123.0, 123.0)]  // 2.05 minutes: whole seconds stay whole
    public void LengthRoundsUpOnlyPastHalfASecond(double seconds, double expectedSeconds)
    {
        // The length goes in as minutes (90.6 s is 1.51 min) and is read back as seconds within
        // three decimal places.
        var interval = new WorkoutInterval(seconds / 60.0, 0.75, TransitionTypeEnum.Step, "x");
        Assert.Equal(expectedSeconds, interval.IntervalLength * 60.0, 3);
    }

    [Fact]
    public void IntervalBlockCloneIsDeep()
    {
        var block = new IntervalBlock(3, new BindingList<WorkoutInterval> { new WorkoutInterval(1.0, 0.5, TransitionTypeEnum.Ramp, "a") });
        var copy = (IntervalBlock)block.Clone();
        // Changing and growing the copy's list must leave the original block untouched.
        copy.IntervalArray[0].PercentOfFtp = 0.9;
        copy.IntervalArray.Add(new WorkoutInterval(2.0, 0.6, TransitionTypeEnum.Step, "b"));

        Assert.Equal(3, copy.Iterations);
        Assert.Single(block.IntervalArray);
        Assert.Equal(0.5, block.IntervalArray[0].PercentOfFtp);
        Assert.NotSame(block.IntervalArray[0], copy.IntervalArray[0]);
    }
}
