// Stand-in for the ExceptionManager of the outside Exception Management Application Block, which
// no package registry serves: publishing an exception writes it to standard error.
namespace Microsoft.ApplicationBlocks.ExceptionManagement
{
    using System;

    /// <summary>
    /// Publishes exceptions.
    /// </summary>
    public static class ExceptionManager
    {
        /// <summary>
        /// Writes the exception to standard error.
        /// </summary>
        public static void Publish(Exception exception)
        {
            Console.Error.WriteLine(exception.ToString());
        }
    }
}
