/*
 * Declares COM interop types: two enums that carry type library GUIDs, and a class imported from
 * COM whose methods have no managed body, so the runtime forwards each call to the COM object that
 * `new` creates from the class GUID.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [Guid("53A77398-1237-4FB3-A9A4-48BF35F13F03")]
    public enum BrowseMode
    {
        /// <summary>
        /// The values are implicit, so the COM side sees 0 and 1.
        /// </summary>
        MODE_SINGLE,
        MODE_CONTINUOUS
    }

    [Guid("6AA27B9E-A8AA-4D0C-8506-4CB48659C6F5")]
    public enum AlignStyle
    {
        /// <summary>
        /// These map to 0, 1 and 2 in order.
        /// </summary>
        ASLEFT,
        ASMIDDLE,
        ASRIGHT
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("B1399EB6-616E-442B-BC2B-ECA6B426E561")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FindResultClass : IFindResult, FindResult
    {
        /// <summary>
        /// PreserveSig hands back the native return value as is, without turning an HRESULT into an
        /// exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int GetFindPageNum();

        /// <summary>
        /// The BSTR result is marshaled into a managed string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFindFileName();

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFindString();
    }
}
