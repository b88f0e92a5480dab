/*
 * Adapts a generic enumerator over string-keyed JsonData pairs to the non-generic
 * IDictionaryEnumerator interface, so dictionary-style callers walk the pairs in the wrapped
 * enumerator's order. Every property reads the wrapped enumerator's Current, and MoveNext and
 * Reset pass straight through to it.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;

internal class OrderedDictionaryEnumerator : IDictionaryEnumerator
{
    #region Fields

    IEnumerator<KeyValuePair<string, JsonData>> list_enumerator;

    #endregion

    #region Constructors

    public OrderedDictionaryEnumerator(IEnumerator<KeyValuePair<string, JsonData>> enumerator)
    {
        list_enumerator = enumerator;
    }

    #endregion

    #region Properties

    public object Current
    {
        get { return Entry; }
    }

    /// <summary>
    /// Builds a new DictionaryEntry from the current pair on each read, so it reflects wherever the
    /// wrapped enumerator now stands.
    /// </summary>
    public DictionaryEntry Entry
    {
        get
        {
            KeyValuePair<string, JsonData> curr = list_enumerator.Current;
            return new DictionaryEntry(curr.Key, curr.Value);
        }
    }

    public object Key
    {
        get { return list_enumerator.Current.Key; }
    }

    public object Value
    {
        get { return list_enumerator.Current.Value; }
    }

    #endregion

    #region Methods

    public bool MoveNext()
    {
        return list_enumerator.MoveNext();
    }

    public void Reset()
    {
        list_enumerator.Reset();
    }

    #endregion
}
