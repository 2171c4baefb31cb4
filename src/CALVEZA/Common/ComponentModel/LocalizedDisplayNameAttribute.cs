using System;
using System.ComponentModel;
using System.Reflection;

namespace CALVEZA.Common.ComponentModel
{
    /// <summary>
    /// Represents a display name for a class/property/event, which supports localization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedDisplayNameAttribute"/> class.
        /// </summary>
        /// <param name="resourceType">Type of the <see cref="LocalizedDisplayNameAttribute"/> resource.</param>
        /// <param name="resourceName">Name of the resource property.</param>
        public LocalizedDisplayNameAttribute(Type resourceType, string resourceName)
        {
            ResourceType = resourceType;
            ResourceName = resourceName;
        }

        /// <summary>
        /// Gets or sets the type of the resource.
        /// </summary>
        /// <value>The type of the resource.</value>
        public Type ResourceType { get; set; }

        /// <summary>
        /// Gets or sets the name of the resource.
        /// </summary>
        /// <value>The name of the resource.</value>
        public string ResourceName { get; set; }

        /// <summary>
        /// Gets the value of the display name.
        /// </summary>
        /// <value>The value of the display name.</value>
        public override string DisplayName
        {
            get
            {
                // Static properties are looked up whether public or not, so the internal
                // properties of generated resource classes are found too.
                PropertyInfo property = ResourceType.GetProperty(ResourceName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);

                // A missing property gives an empty name instead of throwing. The value is read
                // again on every access, not cached. The target argument is ignored for a static
                // property.
                return property != null ? (string)property.GetValue(ResourceType, null) : string.Empty;
            }
        }
    }
}
