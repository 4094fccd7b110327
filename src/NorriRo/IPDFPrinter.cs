/*
 * Declares the dispatch-only COM interface for a printer object, whose calls are routed by DispId;
 * the ids here run from 14 through 17.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("DE01A066-5FCE-4AFF-90E7-CF4B757C9539")]
    public interface IPDFPrinter
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        void PrintWithDialog();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        void PrintQuiet();
        /// <summary>
        /// DispId 0x10 is 16 and 0x11 below is 17; paperSize is passed as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        void SetPaperSize(int paperSize);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        bool InputPrintInfo();
    }
}
