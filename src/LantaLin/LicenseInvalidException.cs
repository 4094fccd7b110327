using System;

namespace LantaLin
{
    /// <summary>
    /// Thrown when the server has no license or rejects the view update.
    /// </summary>
    class LicenseInvalidException : Exception
    {
        public LicenseInvalidException(string message) : base(message)
        {
        }
    }
}
