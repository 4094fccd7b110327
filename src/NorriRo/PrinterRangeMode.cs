/*
 * Print range choices numbered by position, from PRINT_RANGE_ALL = 0 to PRINT_RANGE_SELECTED = 3.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("304DBD03-2677-4A46-8A80-DBCFAE23970C")]
    public enum PrinterRangeMode
    {
        PRINT_RANGE_ALL,
        PRINT_RANGE_CURRENT_VIEW,
        PRINT_RANGE_CURRENT_PAGE,
        PRINT_RANGE_SELECTED
    }
}
