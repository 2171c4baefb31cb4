using JetBrains.Annotations;

using CALVEZA.Common.Logging;

namespace Tracing {
    /// <summary>
    /// Singleton that drops every call; GetInstance returns one shared instance, though the
    /// constructor stays public.
    /// </summary>
    internal sealed class NullTracer : ITracer {
        private static readonly ITracer _singleton = new NullTracer();

        [NotNull]
        public static ITracer GetInstance() {
            return _singleton;
        }

        // ReSharper disable once EmptyConstructor -- need a singleton but want to retain the same interface
        public NullTracer() { }

        /// <inheritdoc cref="ITracer.TraceData"/>
        public void TraceData(EventTypes eventTypes, int category, int id, params object[] data) { }

        /// <inheritdoc cref="ITracer.TraceEvent"/>
        public void TraceEvent(EventTypes eventTypes, int category, int id, string format, params object[] args) { }

        /// <inheritdoc cref="ITracer.TraceWarning"/>
        public void TraceWarning(int category, int id, string format, params object[] args) { }

        /// <inheritdoc cref="ITracer.TraceError"/>
        public void TraceError(int category, int id, string format, params object[] args) { }

        /// <inheritdoc cref="ITracer.TraceInformation"/>
        public void TraceInformation(int category, int id, string format, params object[] args) { }

        /// <inheritdoc cref="ITracer.TraceCritical"/>
        public void TraceCritical(int category, int id, string format, params object[] args) { }

        /// <inheritdoc cref="ITracer.TraceVerbose"/>
        public void TraceVerbose(int category, int id, string format, params object[] args) { }

        /// <inheritdoc cref="ITracer.Dispose"/>
        public void Dispose() { }
    }
}
