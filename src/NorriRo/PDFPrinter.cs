/*
 * Shares IPDFPrinter's GUID; its CoClass attribute makes new PDFPrinter() create a PDFPrinterClass
 * instance.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(PDFPrinterClass)), Guid("DE01A066-5FCE-4AFF-90E7-CF4B757C9539")]
    public interface PDFPrinter : IPDFPrinter
    {
    }
}
