/*
 * Four accent choices; Blue, as zero, is the default value.
 */
namespace VelvaVo.ViewModels {
	public enum Accent {
		Blue,
		Orange,
		Red,
		Purple,
	}
}
