using System.Linq.Expressions;

namespace CALVEZA.Common.ComponentModel
{
    /// <summary>
    /// Contains various extensions for classes that inherit from the 'INotifyPropertyChanged' interface.
    /// </summary>
    public static class NotifyPropertyChangedExtensions
    {
        /// <summary>
        /// Gets the name of the property from the given <see cref="Expression"/>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        public static string GetPropertyName(this Expression expression)
        {
            var lambda = (LambdaExpression)expression;
            var unaryExpression = (lambda.Body as UnaryExpression);
            // A value-type member in a lambda returning object appears as a Convert node, so the
            // member is its operand. Any other body shape throws InvalidCastException.
            var memberExpression = unaryExpression == null ? (MemberExpression)lambda.Body : (MemberExpression)unaryExpression.Operand;

            return memberExpression.Member.Name;
        }
    }
}
