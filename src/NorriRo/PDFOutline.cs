/*
 * Shares IPDFOutline's GUID; its CoClass attribute makes new PDFOutline() create a PDFOutlineClass
 * instance.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(PDFOutlineClass)), Guid("A9FB90BC-C176-49AD-9FD7-0798E39B6EAD")]
    public interface PDFOutline : IPDFOutline
    {
    }
}
