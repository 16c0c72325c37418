/*
 * Exception for license data that cannot be decoded, with message-only and wrapping constructors.
 */
using System;

namespace License.Core.Exceptions;

public class CorruptedLicenseException : Exception
{
    public CorruptedLicenseException(string message) : base(message)
    {
    }

    public CorruptedLicenseException(
        string message,
        Exception innerException)
        : base(message,innerException)
    {
    }
}
