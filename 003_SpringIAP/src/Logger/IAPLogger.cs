/*
 * Collects log messages in memory through one lazily created instance, for callers to poll and
 * optionally clear.
 */
using System.Collections.Generic;

namespace SpringIAP.Logger
{
    class IAPLogger
    {
        private static IAPLogger instance;

        internal static IAPLogger Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new IAPLogger();
                }
                return instance;
            }
        }

        internal IAPLogger()
        {
            messages = new List<string>();
        }

        private List<string> messages;

        /// <summary>
        /// Returns the number of messages held before any clearing. When there are none, log is
        /// left as passed in; otherwise it is replaced by a copy.
        /// </summary>
        internal int CheckLog(ref List<string> log, bool clearlog)
        {
            int count = messages.Count;
            if (count > 0)
            {
                log = new List<string>(messages);
                if(clearlog)
                {
                    messages.Clear();
                }
            }
            return count;
        }

        internal void AddLog(string message)
        {
            messages.Add(message);
        }
    }
}
