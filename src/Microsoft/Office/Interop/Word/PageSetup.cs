/*
 * Exposes a document's page setup in Word to .NET through COM, so callers can read and write the
 * four margins and the paper size. Each accessor is an InternalCall that the runtime forwards to
 * the Word object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	[ComImport]
	[TypeIdentifier]
	[Guid("00020971-0000-0000-C000-000000000046")]
	public interface PageSetup
	{
		/// <summary>
		/// Margins are float points. Convert millimetres first with MillimetersToPoints: 25 mm × 72
		/// / 25.4 gives about 70.87 points.
		/// </summary>
		[DispId(100)]
		float TopMargin
		{
			[DispId(100)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(100)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(101)]
		float BottomMargin
		{
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(101)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(102)]
		float LeftMargin
		{
			[DispId(102)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(102)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(103)]
		float RightMargin
		{
			[DispId(103)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(103)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Takes a WdPaperSize member, and its number is the value Word receives.
		/// </summary>
		[DispId(120)]
		WdPaperSize PaperSize
		{
			[DispId(120)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(120)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
