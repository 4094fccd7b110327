/*
 * Review outcomes numbered by position, from ACCEPTED = 0 through NONE = 4.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("20FBDEB3-549D-4152-9525-9C2E9739FE14")]
    public enum ReviewState
    {
        ACCEPTED,
        REJECTED,
        CANCELLD,
        COMPLETED,
        NONE
    }
}
