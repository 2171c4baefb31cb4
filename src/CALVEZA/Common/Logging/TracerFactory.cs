using System;
using System.Diagnostics;
using CALVEZA.Common.Logging.Internal;
using CALVEZA.Common.Logging.Internal.Model;
using Tracing;

namespace CALVEZA.Common.Logging
{
    /// <summary>
    /// Provides static methods for starting traces.
    /// </summary>
    public static class TracerFactory
    {
        /// <summary>
        /// Does not produce any trace!
        /// </summary>
        /// <returns>An <see cref="ITracer"/> instance.</returns>
        public static ITracer Create()
        {
            // Returns the shared Tracer.Instance rather than a new tracer; callers get the same
            // object each time.
            return Tracer.Instance;
        }

        /// <summary>
        /// Starts a trace and logs the Start event. 
        /// Threadsafe sequence numbering of log entries inclusive.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>ITracer.</returns>
        public static ITracer Start(string message)
        {
            // Each overload creates a new DefaultActivityTracer, whose constructor logs the Start
            // event.
            return new DefaultActivityTracer(message);
        }

        /// <summary>
        /// Starts a trace and logs the Start event. 
        /// Threadsafe sequence numbering of log entries inclusive.
        /// </summary>
        /// <param name="source">The source <see cref="TraceSource"/>.</param>
        /// <returns>ITracer.</returns>
        public static ITracer Start(TraceSource source)
        {
            return new DefaultActivityTracer(source);
        }

        /// <summary>
        /// Starts a trace and logs the Start event. 
        /// Threadsafe sequence numbering of log entries inclusive.
        /// </summary>
        /// <param name="source">The source <see cref="TraceSource"/>.</param>
        /// <param name="message">The message.</param>
        /// <returns>ITracer.</returns>
        public static ITracer Start(TraceSource source, string message)
        {
            return new DefaultActivityTracer(source, message);
        }

        /// <summary>
        /// Starts a trace and logs the Start event. Uses <see cref="String.Format(string, object[])" /> to produce the message. 
        /// Threadsafe sequence numbering of log entries inclusive.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns>ITracer.</returns>
        public static ITracer Start(string format, params object[] args)
        {
            return new DefaultActivityTracer(format, args);
        }

        /// <summary>
        /// Starts a trace and logs the Start event. Uses <see cref="String.Format(string, object[])" /> to produce the message. 
        /// Threadsafe sequence numbering of log entries inclusive.
        /// </summary>
        /// <param name="eventTypes">The event types.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        /// <returns>ITracer.</returns>
        public static ITracer Start(EventTypes eventTypes, string format, params object[] args)
        {
            return new DefaultActivityTracer(eventTypes, format, args);
        }

        /// <summary>
        /// Starts a trace with an already calculated duration.
        /// </summary>
        /// <param name="eventTypes">The event types.</param>
        /// <param name="duration">The calculated duration.</param>
        /// <param name="message">The message.</param>
        /// <returns>IDisposable.</returns>
        internal static IDisposable StartTimedTrace(EventTypes eventTypes, double duration, string message)
        {
            // The duration is passed in already measured, so the returned tracer reports that
            // value instead of timing itself.
            return new DefaultActivityTracer(eventTypes, message, duration);
        }

        /// <summary>
        /// Gets or sets the log path.
        /// </summary>
        /// <value>The log path.</value>
        public static string LogPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether <see cref="ChangeListener"/> leaves the listeners as they are.
        /// </summary>
        public static bool DisableListeners { get; set; }

        /// <summary>
        /// Does a calculated duration log write. Some LogFileEntryTypes aggregate the duration times.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="eventTypes">The event types.</param>
        public static void LogCalculatedDuration(string name, double duration,
            EventTypes eventTypes = EventTypes.Information)
        {
            // Whether the duration is written or only summed up is decided inside
            // DefaultActivityTracer, by the event types given here.
            DefaultActivityTracer.TraceDurationEvent(eventTypes, name, duration);
        }


        /// <summary>
        /// Replaces the current <see cref="TraceListener" /> with the specified one.
        /// </summary>
        /// <param name="listener">The listener.</param>
        public static void ChangeListener(TraceListener listener)
        {
            // Affects all tracers that write through DefaultActivityTracer, not only the ones
            // created after this call.
            DefaultActivityTracer.ReplaceListener(listener);
        }
    }
}
