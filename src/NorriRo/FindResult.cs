namespace NorriRo
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CoClass lets code write new FindResult() to create a FindResultClass object.
    /// </summary>
    [ComImport, CoClass(typeof(FindResultClass)), Guid("0E6F2C1A-3B7D-4E58-9A21-6C4D8F0B7E53")]
    public interface FindResult : IFindResult
    {
    }
}
