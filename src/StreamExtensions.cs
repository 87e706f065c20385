/*
 * Copies one stream into another asynchronously through a fixed buffer, checking both streams
 * first and reporting a running byte count after each chunk.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PelraVex
{
	static class StreamExtensions
	{
		public async static Task CopyToAsync(this Stream source, Stream destination, int bufferSize, IProgress<long> progress = null, CancellationToken cancellationToken = default(CancellationToken))
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (!source.CanRead)
				throw new ArgumentException("Has to be readable", "source");
			if (destination == null)
				throw new ArgumentNullException("destination");
			if (!destination.CanWrite)
				throw new ArgumentException("Has to be writable", "destination");
			if (bufferSize < 0)
				throw new ArgumentOutOfRangeException("bufferSize");

			var buffer = new byte[bufferSize];
			long totalBytesRead = 0;
			int bytesRead;
			// Each read is written out before the next read starts, and a read that returns zero
			// bytes ends the copy.
			while ((bytesRead = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false)) != 0)
			{
				await destination.WriteAsync(buffer, 0, bytesRead, cancellationToken).ConfigureAwait(false);
				totalBytesRead += bytesRead;
				// Reports the cumulative total: reads of 4096 then 100 bytes report 4096, then
				// 4196.
				progress?.Report(totalBytesRead);
			}		
		}
	}
}
