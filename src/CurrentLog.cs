namespace Torretra.Core.Exceptions
{
    using System;

    /// <summary>
    /// Writes the log to standard output.
    /// </summary>
    public static class CurrentLog
    {
        /// <summary>
        /// Writes one line with the time, the sender's type name and the message.
        /// </summary>
        public static void LogMsg(object sender, string msg)
        {
            Console.WriteLine(DateTime.Now.ToString("s") + " " + sender.GetType().Name + ": " + msg);
        }

        /// <summary>
        /// Logs the exception, then throws it again when rethrow is true.
        /// </summary>
        public static void LogException(object sender, Exception ex, bool rethrow)
        {
            LogMsg(sender, ex.GetType().Name + ": " + ex.Message);
            if (rethrow)
                throw ex;
        }
    }
}
