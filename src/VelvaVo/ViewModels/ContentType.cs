/*
 * Three content kinds; None, as zero, is the default value.
 */
namespace VelvaVo.ViewModels {
	public enum ContentType {
		None,
		Web,
		LocalMedia,
	}
}
