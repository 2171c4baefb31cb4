using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CALVEZA.Common.Logging
{
    /// <summary>
    /// Determines what log entries will be written and what log entries will be aggregated.
    /// </summary>
    public class CategorySwitch
    {
        /// <summary>
        /// Gets or sets a value indicating whether to not aggregate the execution time of <see cref="Tracer"/> instances.
        /// </summary>
        /// <value><c>true</c> if nothing is aggregated and every entry is logged in detail; otherwise, <c>false</c>, which aggregates entries that prefer aggregation.</value>
        public bool LogExtremeDetail { get; set; }

        /// <summary>
        /// Keyed by category; values are EventTypes stored as int, always with PreferAggregated
        /// cleared on the way in.
        /// </summary>
        private readonly IDictionary<int, int> _categoryLevel;
        private EventTypes _defaultLevel;

        /// <summary>
        /// Gets or sets the default level used by <see cref="ShouldTrace(EventTypes, int)" /> for a category that had not been set.
        /// </summary>
        /// <value>The default level.</value>
        public EventTypes DefaultLevel
        {
            get { return _defaultLevel; }
            set
            {
                // PreferAggregated is stripped so that it never acts as a level of its own; it
                // only marks entries for aggregation in ShouldAggregate.
                _defaultLevel = Remove(value, EventTypes.PreferAggregated);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CategorySwitch" /> class and sets the <see cref="DefaultLevel" /> to <c>Critical | Error | Warning</c>.
        /// </summary>
        public CategorySwitch()
        {
            _categoryLevel = new Dictionary<int, int>();
            DefaultLevel = EventTypes.Critical | EventTypes.Error | EventTypes.Warning;
        }

        /// <summary>
        /// Gets the level of the specified category.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns>The level or zero if the category was not set previously.</returns>
        public EventTypes GetEventType(int category)
        {
            int level;
            // Zero means no level was set; ShouldTrace then falls back to DefaultLevel, but this
            // method does not.
            return _categoryLevel.TryGetValue(category, out level) ? ((EventTypes)level) : 0;
        }

        /// <summary>
        /// Gets all registered levels by category.
        /// </summary>
        /// <returns>IDictionary&lt;Int32, Int32&gt;.</returns>
        public IDictionary<int, int> GetEventTypes()
        {
            // Returns a copy, so changes by the caller do not touch the switch.
            return _categoryLevel.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Sets the level of the specified category.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="level">The level. Choose one of the <see cref="EventTypes"/>.</param>
        /// <remarks>If level is <c>null</c> then it removes the existing level so that the <see cref="DefaultLevel"/> applies.</remarks>
        public void SetEventType(int category, EventTypes? level)
        {
            if (level == null)
            {
                // Removing an unset category does nothing; afterwards DefaultLevel applies again.
                if (_categoryLevel.ContainsKey(category))
                    _categoryLevel.Remove(category);
            }
            else
            {
                var noAggregateLevel = Remove(level.Value, EventTypes.PreferAggregated);
                _categoryLevel[category] = ((int)noAggregateLevel);
            }
        }

        /// <summary>
        /// Determines whether the switch should trace.
        /// </summary>
        /// <param name="eventTypes">Type of the event.</param>
        /// <param name="category">The category.</param>
        /// <returns><c>true</c> if the switch should trace; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool ShouldTrace(EventTypes eventTypes, int category)
        {
            // Category -1 always traces, whatever level was set for it or by default.
            if (category == -1)
                return true; // hardcoded but need to be able to enable the timer output.

            // Removed before the check, otherwise an entry carrying only PreferAggregated would
            // match a level that also held that flag.
            eventTypes = Remove(eventTypes, EventTypes.PreferAggregated);

            int categoryLevel;
            if (_categoryLevel.TryGetValue(category, out categoryLevel))
            {
                // A set category level replaces DefaultLevel completely; it is not merged with it.
                // Any shared flag is enough, so Warning | Error matches a level of Error.
                return Has((EventTypes)categoryLevel, eventTypes);
            }
            // Reached only for categories with no entry of their own.
            return Has(DefaultLevel, eventTypes);
        }

        /// <summary>
        /// True if any bit overlaps; zero patterns never match.
        /// </summary>
        private static bool Has(EventTypes context, EventTypes pattern) => (context & pattern) != 0;

        private static EventTypes Remove(EventTypes context, EventTypes pattern) => context & ~pattern;

        /// <summary>
        /// Determines whether the switch should trace.
        /// </summary>
        /// <param name="eventTypes">Type of the event.</param>
        /// <returns><c>true</c> if the switch should trace; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool ShouldTrace(EventTypes eventTypes)
        {
            eventTypes = Remove(eventTypes, EventTypes.PreferAggregated);
            // Ignores category levels and checks DefaultLevel only.
            return Has(DefaultLevel, eventTypes);
        }

        /// <summary>
        /// Determines whether the switch should aggregate the trace.
        /// </summary>
        /// <param name="eventTypes">The event types.</param>
        /// <returns><c>true</c> if the switch should aggregate; otherwise, <c>false</c>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool ShouldAggregate(EventTypes eventTypes)
        {
            // LogExtremeDetail overrides the flag, so with it set nothing is aggregated and every
            // entry is logged in detail.
            return !LogExtremeDetail && eventTypes.HasFlag(EventTypes.PreferAggregated);
        }
    }
}
