/*
 * Finds the best power effort for each listed duration that fits within a recording and stamps
 * each effort with the ride's start time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelvaVo.Core.Sensors.DisplayData;

public sealed class IntervalBuilder
{
	public static List<int> IntervalDurationsSeconds=new List<int>(){5,10,20,30,60,120,180,300,480,600,900,1200,1800,2700,3600,5400,7200,9000,10800};
	public static List<BestEffort> BuildIntervals(DisplayDataList<BikePowerDisplayData> powerData,DateTime startDateTime)
	{
		List<BestEffort> intervals=new List<BestEffort>();
		if(powerData.Count>0){
			foreach(int durationSeconds in IntervalDurationsSeconds){
				// The durations rise, so the first one longer than the last point's elapsed time
				// ends the loop; a last point at 12.5 min (750 s) keeps 5 through 600 s.
				if(durationSeconds>powerData.Last().ElapsedMinutes*60.0){break;}
				BestEffort bestEffort=PowerStatistics.FindBestInterval(durationSeconds,powerData);
				bestEffort.StartDateTime=startDateTime;
				intervals.Add(bestEffort);
			}
		}
		return intervals;
	}
}
