/*
 * Visitor over an untyped view state; covariant T lets a string visitor serve as an object
 * visitor.
 */
namespace CALVEZA.Common.Text.Parsing
{
	public interface IViewStateVisitor<out T>
	{
		T Visit(object viewState);
	}
}
