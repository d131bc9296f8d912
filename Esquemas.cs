/*
 * Holds twenty-three process-wide tables that map strings to integers, each created empty when the
 * class is first used. The class only declares them, so every entry comes from other code that
 * writes to these shared static fields.
 */
using System.Collections.Generic;

/// <summary>
/// Every member is static, so an instance of the class carries no state and all callers read and
/// write the same tables.
/// </summary>
internal class Esquemas
{
    #region PUBLICAS

    /// <summary>
    /// These fields are not readonly, so assigning a new dictionary swaps the table for every
    /// reader. Dictionary is not synchronized, so concurrent writers must lock. Reading a missing
    /// key through the indexer throws KeyNotFoundException, and Add throws on a duplicate key where
    /// the indexer overwrites.
    /// </summary>
    internal static Dictionary<string, int> Esquema01 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema02 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema03 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema04 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema05 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema06 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema07 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema08 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema09 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema10 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema11 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema12 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema13 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema14 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema15 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema16 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema17 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema18 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema19 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema20 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema21 = new Dictionary<string, int>();
    internal static Dictionary<string, int> Esquema22 = new Dictionary<string, int>();
    /// <summary>
    /// This table starts empty and is shared the same way as the others.
    /// </summary>
    internal static Dictionary<string, int> Esquema23 = new Dictionary<string, int>();

    #endregion
}
