/*
 * Declares a dispatch-only COM interface for outline objects; each call goes through IDispatch by
 * its DispId, so those numbers must match the server.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("A9FB90BC-C176-49AD-9FD7-0798E39B6EAD")]
    public interface IPDFOutline
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void NavigateOutline();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOutlineTitle();
        /// <summary>
        /// UnmanagedType.Struct on an object return marshals a VARIANT, so any boxed value may come
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOutLineTitle2();
    }
}
