/*
 * Two-valued mark flag with implicit values MARKED = 0 and UNMARKED = 1.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4F8C926B-4D6A-4D79-80D9-2BF1A1E81B90")]
    public enum MarkState
    {
        MARKED,
        UNMARKED
    }
}
