/*
 * Exposes one internal static string-to-int dictionary, null until something assigns it.
 */
using System.Collections.Generic;

internal class SharedLookup
{
    internal static Dictionary<string, int> Entries;
}
