/*
 * Raises events without a null check at each call site; an event with no subscribers is a null
 * delegate and is skipped.
 */
namespace CALVEZA.Common.Extensions
{
  using System;

  public static class EventHandlerExtensions
  {
    public static void Raise(this EventHandler eventHandler, object sender)
    {
      // eventHandler may be null, use ? operator
      eventHandler?.Invoke(sender, EventArgs.Empty);
    }

    public static void RaiseAsync(this EventHandler eventHandler, object sender)
    {
      // BeginInvoke starts the handler call asynchronously and returns without waiting; no
      // completion callback is given.
      eventHandler?.BeginInvoke(sender, EventArgs.Empty, null, null);
    }

    public static void Raise<T>(this EventHandler<T> eventHandler, object sender, T e) where T : EventArgs
    {
      eventHandler?.Invoke(sender, e);
    }

    public static void RaiseAsync<T>(this EventHandler<T> eventHandler, object sender, T e) where T : EventArgs
    {
      eventHandler?.BeginInvoke(sender, e, null, null);
    }
  }
}
