/*
 * Three font size choices; Small, as zero, is the default.
 */
namespace VelvaVo.Views {
	public enum HudFontSize {
		Small,
		Medium,
		Large,
	}
}
