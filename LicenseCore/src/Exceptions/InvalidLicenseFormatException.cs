/*
 * Exception for license text whose header, footer or version layout is wrong, with message-only
 * and wrapping constructors.
 */
using System;

namespace License.Core.Exceptions;

public class InvalidLicenseFormatException : Exception
{
    public InvalidLicenseFormatException(string message) : base(message)
    {
    }

    public InvalidLicenseFormatException(
        string message,
        Exception innerException)
        : base(message,innerException)
    {
    }
}
