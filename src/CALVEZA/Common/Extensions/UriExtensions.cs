using System;

namespace CALVEZA.Common.Extensions
{
    /// <summary>
    /// Uri Extensions
    /// </summary>
    public static class UriExtensions
    {
        /// <summary>
        /// Combines the specified base <see cref="Uri"/> with the extension <see cref="Uri"/>.
        /// </summary>
        /// <param name="uri">The base <see cref="Uri"/></param>
        /// <param name="extension">The extension <see cref="Uri"/>.</param>
        /// <returns>A <see cref="Uri"/> that is the combination of the base and extension addresses</returns>
        public static Uri CombineWith(this Uri uri, Uri extension)
        {
            // extension must not be null, because this call is outside the try block of the string
            // overload. OriginalString passes a relative Uri exactly as it was written.
            return uri.CombineWith(extension.OriginalString);
        }

        /// <summary>
        /// Combines the specified base <see cref="Uri"/> with the extension <paramref name="extension"/>.
        /// </summary>
        /// <param name="uri">The base <see cref="Uri"/></param>
        /// <param name="extension">The extension <see cref="string"/> (usually a partial <see cref="Uri"/>).</param>
        /// <returns>
        /// A <see cref="Uri"/> that is the combination of the base and extension addresses
        /// </returns>
        public static Uri CombineWith(this Uri uri, string extension)
        {
            try
            {
                if (extension.StartsWith("//") && !uri.AbsolutePath.EndsWith("/") &&
                    Uri.TryCreate(uri.GetComponents(UriComponents.Scheme | UriComponents.UserInfo |
                                                    UriComponents.Host | UriComponents.Port | UriComponents.Path,
                                      UriFormat.Unescaped) +
                                  extension,
                                  UriKind.Absolute, out var combinedUri))
                {
                    return combinedUri;
                }
                return Uri.TryCreate(uri, extension, out combinedUri) ? combinedUri : null;
            }
            catch (Exception) { }
            // Every exception, including one from a null base, ends here as null.
            return null;
        }

        /// <summary>
        /// Compares the string in the specified partition of this URI with the string in the specified partition of the other URI 
        /// using the rules of the specified format and returns an integer value that indicates their relative position in the sort order.
        /// </summary>
        /// <param name="uri">The base <see cref="Uri"/></param>
        /// <param name="other">The other <see cref="Uri"/>.</param>
        /// <param name="components">A bitwise combination of the enumeration values that specifies which parts of the URIs to compare.</param>
        /// <param name="format">A URI string format value that controls how special characters are escaped prior to comparison.</param>
        /// <returns><c>true</c> if the parts equal; otherwise, <c>false</c>.</returns>
        public static bool CompareWith(this Uri uri, Uri other, UriComponents components, UriFormat format)
        {
            // The chosen parts are compared as exact ordinal strings.
            return uri.GetComponents(components, format) == other.GetComponents(components, format);
        }

        /// <summary>
        /// Returns a value indicating whether the <see cref="Uri.AbsolutePath"/> has a '/' ending.
        /// </summary>
        /// <param name="uri">The <see cref="Uri"/></param>
        /// <returns><c>true</c> if <see cref="Uri.AbsolutePath"/> ends with '/'; otherwise, <c>false</c>.</returns>
        public static bool IsDirectoryPath(this Uri uri)
        {
            return !string.IsNullOrEmpty(uri.AbsolutePath) && uri.AbsolutePath[uri.AbsolutePath.Length - 1] == '/';
        }

        /// <summary>
        /// Returns a value indicating whether this URI and another <see cref="Uri"/> share the same origin.
        /// </summary>
        /// <param name="uri">The <see cref="Uri"/> to compare</param>
        /// <param name="other">The other <see cref="Uri"/> to compare</param>
        /// <returns><c>true</c> if this and the other <see cref="Uri"/> refer to identical locations on the same host; otherwise, <c>false</c>.</returns>
        public static bool IsInSameOrigin(this Uri uri, Uri other)
        {
            const UriComponents OriginComponents = UriComponents.Scheme | UriComponents.Host | UriComponents.StrongPort;
            return uri.CompareWith(other, OriginComponents, UriFormat.UriEscaped);
        }
    }
}
