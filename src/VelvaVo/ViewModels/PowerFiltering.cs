/*
 * Power filtering options, each tagged with a readable Description string.
 */
using System.ComponentModel;

namespace VelvaVo.ViewModels {
	public enum PowerFiltering {
		[Description("None")]
		None,
		[Description("Three Second")]
		ThreeSecond,
		[Description("Five Second")]
		FiveSecond,
	}
}
