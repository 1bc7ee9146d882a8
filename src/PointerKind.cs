/// <summary>
/// One level of type indirection, as TypeModifiers records it.
/// </summary>
internal enum PointerKind
{
    Array,
    ByRef,
    Pointer
}
