/*
 * Holds one process-wide RecyclableMemoryStreamManager, created on the first read of Default, so
 * every caller shares the same buffer pools.
 */
namespace CALVEZA.Common.IO
{
  using System;
  using Microsoft.IO;

  public static class MemoryStreamManager
  {
    /// <summary>
    /// Uses 128 KB blocks; large buffers grow in 1 MB steps, and buffers over 256 MB are not kept
    /// in the pool.
    /// </summary>
    private static readonly Lazy<RecyclableMemoryStreamManager> _default =
            new Lazy<RecyclableMemoryStreamManager>(() =>
                    new RecyclableMemoryStreamManager(
                            blockSize: 128 * 1024,
                            largeBufferMultiple: 1024 * 1024,
                            maximumBufferSize: 256 * 1024 * 1024));

    public static RecyclableMemoryStreamManager Default
    {
      get { return _default.Value; }
    }
  }
}
