/// <summary>
/// The object a ValueBinding points at.
/// </summary>
sealed class BindingTarget
{
}
