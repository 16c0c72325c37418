/*
 * Declares an empty public class with no members in the License.Core namespace.
 */
namespace License.Core;

public class Class1
{
}
