/*
 * Runtime-callable wrapper for the creatable outline coclass; each extern method has no C# body,
 * and the runtime forwards the call to the COM object under the listed DispId.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("AB3A9FF6-4B89-4039-B638-D3BAA8019FFF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class PDFOutlineClass : IPDFOutline, PDFOutline
    {
        /// <summary>
        /// These DispIds must stay equal to those on IPDFOutline, since both views dispatch to the
        /// same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void NavigateOutline();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOutlineTitle();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOutLineTitle2();
    }
}
