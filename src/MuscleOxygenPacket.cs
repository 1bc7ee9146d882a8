/// <summary>
/// Holds the values of one muscle oxygen packet. Most header values are plain public fields with no
/// change notification. SerialNumber and the three hemoglobin properties raise OnPropertyChanged
/// from ViewModelBase on every set, even when the value is unchanged. TimeReceived stores its value
/// without notifying. The hemoglobin values and two counts are nullable, so a missing reading can
/// be held as null rather than a number.
/// </summary>
public sealed class MuscleOxygenPacket:VelvaVo.Core.ViewModels.ViewModelBase
{
	public byte Flags;
	public ushort Sequence;
	public ushort Checksum;
	public byte Status;
	public byte Version;
	private uint serialNumber;
	public byte? EventCount;
	public byte? TertiaryCount;
	ushort? totalHemoglobinConcentration,saturatedHemoglobinPercentage,previousSaturatedHemoglobinPercentage;
	private System.DateTime timeReceived;
	public System.DateTime TimeReceived {
		get {
			return timeReceived;
		}
		set {
			timeReceived=value;
		}
	}
	public uint SerialNumber {
		get {
			return serialNumber;
		}
		set {
			serialNumber=value;
            OnPropertyChanged(StringResources.DecodeString(-2144482845));
		}
	}
	public ushort? TotalHemoglobinConcentration {
		get {
			return totalHemoglobinConcentration;
		}
		set {
			totalHemoglobinConcentration=value;
            OnPropertyChanged(StringResources.DecodeString(-2144482930));
		}
	}
	public ushort? SaturatedHemoglobinPercentage {
		get {
			return saturatedHemoglobinPercentage;
		}
		set {
			saturatedHemoglobinPercentage=value;
            OnPropertyChanged(StringResources.DecodeString(-2144482899));
		}
	}
	public ushort? PreviousSaturatedHemoglobinPercentage {
		get {
			return previousSaturatedHemoglobinPercentage;
		}
		set {
			previousSaturatedHemoglobinPercentage=value;
            OnPropertyChanged(StringResources.DecodeString(-2144483247));
		}
	}
}
