/*
 * Wraps a single log4net logger named "PriceWatch" behind static Debug, Info, Warn, Error and
 * Fatal methods. The first call to any of them builds the one Log instance, which loads log4net's
 * XML configuration once before fetching the logger.
 */
using System;

namespace PriceWatch.Infrastructure
{
    /// <summary>
    /// 通用 LOG 类
    /// </summary>
    public sealed class Log
    {
        private log4net.ILog _innerLog;

        private Log()
        {
            log4net.Config.XmlConfigurator.Configure();
            _innerLog = log4net.LogManager.GetLogger("PriceWatch");
        }

        public static Log Instance
        {
            get { return Nested.instance; }
        }

        /// <summary>
        /// The nested holder delays creating the instance until Instance is first read, and the
        /// runtime's type initialization makes that creation happen only once, even across threads.
        /// </summary>
        private class Nested
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static Nested()
            {
            }

            internal static readonly Log instance = new Log();
        }

        public static void Debug(object message, Exception exception)
        {
            Instance._innerLog.Debug(message, exception);
        }

        public static void Info(object message, Exception exception)
        {
            Instance._innerLog.Info(message, exception);
        }

        public static void Warn(object message, Exception exception)
        {
            Instance._innerLog.Warn(message, exception);
        }

        public static void Error(object message, Exception exception)
        {
            Instance._innerLog.Error(message, exception);
        }

        public static void Fatal(object message, Exception exception)
        {
            Instance._innerLog.Fatal(message, exception);
        }
    }
}
