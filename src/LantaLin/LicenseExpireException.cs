using System;

namespace LantaLin
{
    /// <summary>
    /// Thrown when a license exists but the view count, dates or machine binding rule out opening.
    /// </summary>
    class LicenseExpireException : Exception
    {
        public LicenseExpireException(string message) : base(message)
        {
        }
    }
}
