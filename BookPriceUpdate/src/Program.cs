/*
 * Declares the asynchronous entry point, which receives the command-line arguments.
 */
namespace BookPriceUpdate
{
    class Program
    {
        static async Task Main(string[] args)
        {
        }
    }
}
