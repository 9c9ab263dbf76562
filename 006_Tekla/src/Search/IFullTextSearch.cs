using System.Collections.Generic;

namespace Tekla.Search
{
    /// <summary>
    /// Finds items by the words they hold.
    /// </summary>
    public interface IFullTextSearch<T>
    {
        IEnumerable<T> WhereWordEquals(string word);
        IEnumerable<T> WhereWordBeginsWith(string wordFragment);
        IEnumerable<T> WhereWordEndsWith(string wordFragment);
        IEnumerable<T> WhereWordContains(string wordFragment);
    }
}
