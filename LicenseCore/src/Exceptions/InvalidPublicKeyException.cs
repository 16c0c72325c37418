/*
 * Exception for a public key problem, with message-only and wrapping constructors.
 */
using System;

namespace License.Core.Exceptions;

public class InvalidPublicKeyException : Exception
{
    public InvalidPublicKeyException(string message) : base(message)
    {
    }

    public InvalidPublicKeyException(
        string message,
        Exception innerException)
        : base(message,innerException)
    {
    }
}
