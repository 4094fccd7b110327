/*
 * Runtime-callable wrapper for the creatable printer coclass; the runtime forwards each bodiless
 * extern method to the COM object by DispId instead of running managed code.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("3D557C87-7C35-4063-AC04-B89D8A6F6C34"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class PDFPrinterClass : IPDFPrinter, PDFPrinter
    {
        /// <summary>
        /// DispIds 14 through 17 here must match those on IPDFPrinter, because both views of the
        /// object are dispatched by the same ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void PrintWithDialog();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void PrintQuiet();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern void SetPaperSize(int paperSize);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern bool InputPrintInfo();
    }
}
