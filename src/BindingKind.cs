/// <summary>
/// The kind of a ValueBinding.
/// </summary>
enum BindingKind
{
}
