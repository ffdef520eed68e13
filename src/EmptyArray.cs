/// <summary>
/// Gives one shared zero-length array for each element type T, created once.
/// </summary>
internal static class EmptyArray<T>
{
    public static readonly T[] Empty = new T[0];
}
