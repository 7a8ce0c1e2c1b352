// A replacement for the FunctionalCollections library, which no package registry here serves.
using System.Collections;

namespace FunctionalCollections;

/// <summary>
/// An immutable list that holds a copy of the items it was built from.
/// </summary>
/// <typeparam name="T">The type of the items.</typeparam>
public sealed class FList<T> : IReadOnlyList<T>
{
    private readonly T[] items;

    /// <summary>
    /// Creates a list holding a copy of the given items, in their order.
    /// </summary>
    public FList(IEnumerable<T> items) => this.items = items.ToArray();

    /// <summary>
    /// Gets the number of items.
    /// </summary>
    public int Count => items.Length;

    /// <summary>
    /// Gets the item at the given index.
    /// </summary>
    public T this[int index] => items[index];

    /// <summary>
    /// Returns an enumerator over the items, in their order.
    /// </summary>
    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
