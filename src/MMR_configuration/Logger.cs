using System;

namespace MMR_configuration
{
    internal static class Logger
    {
        /// <summary>
        /// Writes the message with the time as one line to standard error.
        /// </summary>
        internal static void WriteError(string message)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message.Replace('\r', ' ').Replace('\n', ' '));
        }
    }
}
