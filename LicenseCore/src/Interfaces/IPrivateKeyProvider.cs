/*
 * Contract for supplying a private key as PEM text.
 */
namespace License.Core.Interfaces;

public interface IPrivateKeyProvider
{
    string GetPrivateKeyPem();
}
