/*
 * Writes a list of recorded indoor-cycling display points to a FIT activity file with the
 * Dynastream encoder. WriteFitFile gets its path from CreateActivityFilePath, writes a file id
 * message, then walks the points in list order. Sensor points fill one reused record message,
 * which is written whenever the timestamp moves on. Target points with a higher interval index
 * close a lap. After the loop it writes the last record, a final lap, a session with totals from
 * PowerStatistics and an activity message, then closes the encoder and the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dynastream.Fit;
using VelvaVo.Core.Sensors.DisplayData;
using DateTime=System.DateTime;

public sealed class FitFileExporter
{
	public FitFileExporter(){}
	/// <summary>
	/// Builds the folder from the user data folder, the sub-folder and a string from DecodeString,
	/// and creates it if absent. It returns that folder, the same string again, the file name and a
	/// second decoded string.
	/// </summary>
	public static string CreateActivityFilePath(string fileName,string subFolder)
	{
		string folder=AppPaths.UserDataFolder+subFolder+StringResources.DecodeString(-2144500035);
		Directory.CreateDirectory(folder);
		string filePath=folder+StringResources.DecodeString(-2144500035)+fileName+StringResources.DecodeString(-2144487099);
		return filePath;
	}
	public static void WriteFitFile(string fileName,DateTime startTime,List<DisplayDataBase> dataPoints,string subFolder,double calories)
	{
		AppLogger.Log(StringResources.DecodeString(-2144487088));
		RecordMesg record;
		Dynastream.Fit.DateTime lastTimestamp;
		Dynastream.Fit.DateTime lapStart;
		LapMesg lap;
		ushort lapIndex;
		float accumulatedDistance;
		float distance;
		uint lapStartStamp;
		uint lastStamp;
		float lapElapsed;
		System.Diagnostics.Stopwatch stopwatch=new System.Diagnostics.Stopwatch();
		stopwatch.Start();
		Encode encoder;
		string filePath=FitFileExporter.CreateActivityFilePath(fileName,subFolder);
		// FileMode.Create replaces any existing file at this path.
		FileStream stream=new FileStream(filePath,FileMode.Create,FileAccess.ReadWrite,FileShare.Read);
		encoder=new Encode();
		encoder.Open(stream);
		FileIdMesg fileId=new FileIdMesg();
		fileId.SetType(Dynastream.Fit.File.Activity);
		fileId.SetManufacturer(72);
		fileId.SetProduct(1000);
		fileId.SetSerialNumber(1000u);
		fileId.SetTimeCreated(new  Dynastream.Fit.DateTime(DateTime.Now.ToUniversalTime()));
		encoder.Write(fileId);
		record=new RecordMesg();
		// A FIT timestamp of 0 serves as "not set yet" for both lastTimestamp and lapStart
		// throughout the method.
		lastTimestamp=new Dynastream.Fit.DateTime(0u);
		lapStart=new Dynastream.Fit.DateTime(0u);
		accumulatedDistance=0f;
		distance=0f;
		AppLogger.Log(StringResources.DecodeString(-2144487058));
		lapIndex=1;
		foreach(DisplayDataBase dataPoint in dataPoints){
			// Points at zero or negative elapsed minutes are skipped entirely, including any lap
			// change they carry.
			if(dataPoint.ElapsedMinutes>0){
				HeartRateDisplayData heartRate=dataPoint as HeartRateDisplayData;
				BikeSpeedDisplayData speed=dataPoint as BikeSpeedDisplayData;
				BikePowerDisplayData power=dataPoint as BikePowerDisplayData;
				BikeCadenceDisplayData cadence=dataPoint as BikeCadenceDisplayData;
				MuscleOxygenDisplayData muscleOxygen=dataPoint as MuscleOxygenDisplayData;
				TargetValuesDisplayData target=dataPoint as TargetValuesDisplayData;
				// A target point whose interval index is past the current lap closes that lap at
				// the last record's timestamp. Example: lapIndex 1, lap started at session start
				// S, last record at S+300 s and a target with index 2 write lap 1 with 300 s
				// elapsed; lapIndex becomes 2 and the next lap starts at S+300.
				if(target!=null && target.IntervalIndex>lapIndex){
					lapStartStamp=lapStart.GetTimeStamp();
					if(lapStartStamp==0){
						lapStart=new  Dynastream.Fit.DateTime(startTime.ToUniversalTime());
						lapStartStamp=lapStart.GetTimeStamp();
					}
					lastStamp=lastTimestamp.GetTimeStamp();
					lapElapsed=(float)(lastStamp-lapStartStamp);
					// When no record lies after the lap start, nothing is written and lapIndex
					// stays, so a later target can still close the lap; lapElapsed is only used
					// inside this branch.
					if(lastStamp>lapStartStamp){
						lap=new LapMesg();
						lap.SetTimestamp(lastTimestamp);
						lap.SetMessageIndex(lapIndex);
						lap.SetStartTime(lapStart);
						lap.SetTotalElapsedTime(lapElapsed);
						lap.SetSport(Sport.Cycling);
						lap.SetSubSport(SubSport.IndoorCycling);
						lap.SetEvent(Event.Activity);
						lap.SetEvent(Event.Lap);
						lap.SetEventType(EventType.Stop);
						lap.SetLapTrigger(LapTrigger.Time);
						encoder.Write(lap);
						// An index of 65535 or more keeps the old lapIndex, since lapIndex is a
						// ushort.
						if(target.IntervalIndex<65535){
							lapIndex=(ushort)target.IntervalIndex;
						}
						lapStart=lastTimestamp;
					}
				}
				// Sensor points share one RecordMesg, and fields this point does not set keep
				// their earlier values, so each record carries the latest reading of every sensor.
				if(heartRate!=null||speed!=null||power!=null||cadence!=null||muscleOxygen!=null){
					DateTime pointTime=startTime.AddMinutes(dataPoint.ElapsedMinutes);
					// FIT timestamps are whole seconds, so points within the same second get the
					// same timestamp and merge into one record.
					Dynastream.Fit.DateTime pointTimestamp=new  Dynastream.Fit.DateTime(pointTime.ToUniversalTime());	
					// The pending record is written only when a new second starts; the first point
					// just sets the timestamp.
					if(lastTimestamp.GetTimeStamp()!=0 && lastTimestamp.GetTimeStamp()!=pointTimestamp.GetTimeStamp()){
						float elapsedSeconds=(float)(lastTimestamp.GetTimeStamp()-new  Dynastream.Fit.DateTime(startTime.ToUniversalTime()).GetTimeStamp());
						if(record.GetSpeed() != null){
							// Distance grows by the record's speed over the seconds until this
							// point.
							accumulatedDistance+=(float)record.GetSpeed()*(pointTimestamp.GetTimeStamp()-lastTimestamp.GetTimeStamp());
						}
						// distance takes the running sum only when elapsedSeconds is above 0;
						// otherwise the record gets the earlier distance.
						if(elapsedSeconds > 0){
							distance=accumulatedDistance;
						}
						record.SetDistance(distance);
						encoder.Write(record);
					}
					record.SetTimestamp(pointTimestamp);
					lastTimestamp=pointTimestamp;
					// Heart rate is written only in 0–254, power in 0–65534 and cadence in 0–254;
					// a value outside leaves the field at its earlier value.
					if(heartRate!=null && heartRate.ComputedHeartRate>=0 && heartRate.ComputedHeartRate<255){
						record.SetHeartRate((byte)heartRate.ComputedHeartRate);
					}
					if(speed!=null){
						// 0.44704 converts miles per hour to metres per second: 20 mph becomes
						// 8.9408 m/s, and 5 s at that speed adds about 44.7 m to the distance.
						float metersPerSecond=(float)(speed.SpeedMph*0.44704);
						record.SetSpeed(metersPerSecond);
					}
					if(power != null && power.Power>=0 && power.Power <65535){
						record.SetPower(Convert.ToUInt16(power.Power));
					}
					if(cadence!=null && cadence.Cadence>=0 && cadence.Cadence < 255){
						record.SetCadence((byte)cadence.Cadence);
					}
					if(muscleOxygen!=null){
						record.SetSaturatedHemoglobinPercent(Convert.ToSingle(muscleOxygen.SaturatedHemoglobinPercentage));
						record.SetTotalHemoglobinConc(Convert.ToSingle(muscleOxygen.TotalHemoglobinConcentration));
					}
				}
			}
		}
		AppLogger.Log(StringResources.DecodeString(-2144487157));
		// Writes the record still pending from the last point, which the loop itself never writes.
		encoder.Write(record);
		Dynastream.Fit.DateTime sessionStart=new  Dynastream.Fit.DateTime(startTime.ToUniversalTime());
		uint endStamp=lastTimestamp.GetTimeStamp();
		uint startStamp=sessionStart.GetTimeStamp();
		// endStamp is raised to the session start when no record came later, including when there
		// were none, so totalElapsed cannot go below zero.
		if(startStamp > endStamp){endStamp=startStamp;}
		float totalElapsed=(float)(endStamp-sessionStart.GetTimeStamp());
		// As in the loop: when no lap has closed, the final lap starts at the session start.
		if(lapStart.GetTimeStamp()==0){lapStart=sessionStart;}
		uint finalLapStartStamp=lapStart.GetTimeStamp();
		float finalLapElapsed=(float)(endStamp-finalLapStartStamp);
		if(endStamp==0){
			totalElapsed=0;
		}
		AppLogger.Log(StringResources.DecodeString(-2144487127));
		SessionMesg session;
		LapMesg finalLap;
		session=new SessionMesg();
		finalLap=new LapMesg();
		session.SetTimestamp(lastTimestamp);
		finalLap.SetTimestamp(lastTimestamp);
		finalLap.SetMessageIndex(lapIndex);
		session.SetStartTime(new  Dynastream.Fit.DateTime(startTime.ToUniversalTime()));
		finalLap.SetStartTime(lapStart);
		session.SetTotalElapsedTime(totalElapsed);
		finalLap.SetTotalElapsedTime(finalLapElapsed);
		session.SetSport(Sport.Cycling);
		finalLap.SetSport(Sport.Cycling);
		session.SetSubSport(SubSport.IndoorCycling);
		finalLap.SetSubSport(SubSport.IndoorCycling);
		session.SetEvent(Event.Activity);
		finalLap.SetEvent(Event.Activity);
		session.SetEventType(EventType.Stop);
		finalLap.SetEventType(EventType.Stop);
		// The final lap runs from the last lap boundary, or the session start, to endStamp.
		finalLap.SetLapTrigger(LapTrigger.SessionEnd);
		// Total distance is the last value distance held in the loop.
		session.SetTotalDistance(distance);
		AppLogger.Log(StringResources.DecodeString(-2144486959));
		double minPower,maxPower,avgPower,minCadence,maxCadence,avgCadence,minSpeed,maxSpeed,avgSpeed,minHeartRate,maxHeartRate,avgHeartRate;
		PowerStatistics.CalculateDisplayStatistics(dataPoints,out minPower,out maxPower,out avgPower,out minCadence,out maxCadence,out avgCadence,out minSpeed,out maxSpeed,out avgSpeed,out minHeartRate,out maxHeartRate,out avgHeartRate);
		// Each statistic is written only when it fits its field; Convert.ToByte and
		// Convert.ToUInt16 round to the nearest integer.
		if(maxHeartRate>=0 && maxHeartRate<255){
			session.SetMaxHeartRate(Convert.ToByte(maxHeartRate));
		}
		if(avgHeartRate>=0 && avgHeartRate<255){
			session.SetAvgHeartRate(Convert.ToByte(avgHeartRate));
		}
		if(minHeartRate>=0 && minHeartRate<255){
			session.SetMinHeartRate(Convert.ToByte(minHeartRate));
		}
		if(maxCadence>=0 && maxCadence<255){
			session.SetMaxCadence(Convert.ToByte(maxCadence));
		}
		if(avgCadence>=0 && avgCadence<255){
			session.SetAvgCadence(Convert.ToByte(avgCadence));
		}
		if(maxPower>=0 && maxPower< 65535){
			session.SetMaxPower(Convert.ToUInt16(maxPower));
		}
		if(avgPower>=0 && avgPower< 65535){
			session.SetAvgPower(Convert.ToUInt16(avgPower));
		}
		// Convert.ToUInt32 throws on a negative or too-large result; the catch logs it and total
		// work stays unset. Example: 200 W average over 3600 s gives 720,000 W·s, then 200 Wh,
		// then 720,000 J.
		try{
			if(maxSpeed>=0){
				session.SetMaxSpeed((float)(maxSpeed*0.44704));
			}
			session.SetAvgSpeed((float)(avgSpeed*0.44704));
			double wattSeconds=avgPower*totalElapsed;
			double wattHours=wattSeconds/3600.0;
			double joules=wattHours*3.6*1000.0;
			session.SetTotalWork(Convert.ToUInt32(joules));
		}catch(Exception ex){
			AppLogger.Log(StringResources.DecodeString(-2144486928)+ex.Message);
		}
		AppLogger.Log(StringResources.DecodeString(-2144486987));
		if(calories>=0 && calories<65535){
			session.SetTotalCalories(Convert.ToUInt16(calories));
		}
		// A final lap with no elapsed time is not written, but NumLaps still takes lapIndex.
		if(finalLapElapsed>0){
			encoder.Write(finalLap);
		}
		session.SetNumLaps(lapIndex);
		session.SetFirstLapIndex(1);
		encoder.Write(session);
		AppLogger.Log(StringResources.DecodeString(-2144487340));
		ActivityMesg activity=new ActivityMesg();
		activity.SetTimestamp(lastTimestamp);
		activity.SetNumSessions(1);
		activity.SetType(Activity.Manual);
		activity.SetEvent(Event.Activity);
		activity.SetEventType(EventType.Stop);
		encoder.Write(activity);
		// The encoder is closed before the stream it writes into.
		encoder.Close();
		stream.Close();
		stopwatch.Stop();
		AppLogger.Log(StringResources.DecodeString(-2144487297)+stopwatch.ElapsedMilliseconds+StringResources.DecodeString(-2144487397));
	}
}
