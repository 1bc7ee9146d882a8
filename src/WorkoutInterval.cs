/*
 * An observable workout step: a length in minutes, a share of FTP, a transition type and a
 * description, each setter raising change notification.
 */
using System;
using VelvaVo;

public sealed class WorkoutInterval:ObservableObject
{
	private double intervalLength;
	private double percentOfFtp;
	private TransitionTypeEnum transitionType;
	private string description;
	public WorkoutInterval(double lengthMinutes,double percentOfFtp,TransitionTypeEnum transitionType,string description)
	{
		// Minutes to the nearest tick: one minute is 600,000,000 ticks.
		long ticks=(long)Math.Round(lengthMinutes*60.0*1000.0*1000.0*10.0);
		TimeSpan length=new TimeSpan(ticks);
		// Rounds up to the next whole second only when the millisecond part is above 500. Example:
		// 1.009 min is 60.540 s, which becomes 61 s, so 1.01667 min; 60.5 s stays as it is.
		if(length.Milliseconds>500){
			length=length.Add(new TimeSpan(0,0,1));
			length=length.Subtract(new TimeSpan(0,0,0,0,length.Milliseconds));
		}
		ticks=length.Ticks;
		// The stored length is the rounded tick count converted back to minutes.
		this.intervalLength=(double)ticks/TimeSpan.TicksPerMinute;
		this.percentOfFtp=percentOfFtp;
		this.transitionType=transitionType;
		this.description=description;
	}
	public WorkoutInterval(){}
	public double IntervalLength {
		get {
			return intervalLength;
		}
		set {
			this.intervalLength=value;
            this.RaisePropertyChanged(StringResources.DecodeString(-2144486821));
		}
	}
	public double PercentOfFtp {
		get {
			return percentOfFtp;
		}
		set {
			this.percentOfFtp=value;
            this.RaisePropertyChanged(StringResources.DecodeString(-2144486804));
            this.RaisePropertyChanged(StringResources.DecodeString(-2144486909));
		}
	}
	/// <summary>
	/// PercentOfFtp is stored as a fraction, and this view shows it times 100 (0.85 shows as 85).
	/// Both setters raise the same two notifications, so either binding refreshes.
	/// </summary>
	public double PercentOfFtpDisplay {
		get {
			return this.percentOfFtp*100.0;
		}
		set {
			this.percentOfFtp=value/100.0;
            this.RaisePropertyChanged(StringResources.DecodeString(-2144486804));
            this.RaisePropertyChanged(StringResources.DecodeString(-2144486909));
		}
	}
	public TransitionTypeEnum TransitionType {
		get {
			return transitionType;
		}
		set {
			this.transitionType=value;
            this.RaisePropertyChanged(StringResources.DecodeString(-2144486887));
		}
	}
	public string Description {
		get {
			return description;
		}
		set {
			this.description=value;
            this.RaisePropertyChanged(StringResources.DecodeString(-2144486862));
		}
	}
	public override ObservableObject Clone()
	{
		// Passing the stored length through the constructor runs it through the same rounding
		// again.
		WorkoutInterval copy=new WorkoutInterval(this.intervalLength,this.percentOfFtp,this.transitionType,this.description);
		return copy;
	}
}
