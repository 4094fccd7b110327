/*
 * Migration outcomes numbered by position: ABORT = 0, NOTCONFIRMED = 1, CONFIRMED = 2.
 */
namespace NorriRo
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4556C877-E418-4832-89F6-A57EF5A22822")]
    public enum MigrationState
    {
        ABORT,
        NOTCONFIRMED,
        CONFIRMED
    }
}
