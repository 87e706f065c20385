/*
 * Declares the part of Word's Range COM interface this program uses: reading or replacing text,
 * reaching paragraph formatting, collapsing a range, and inserting text, breaks or whole files at
 * it.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Text")]
	[Guid("0002095E-0000-0000-C000-000000000046")]
	public interface Range
	{
		/// <summary>
		/// DispId 0 makes Text the COM default value, matching DefaultMember. Strings cross in both
		/// directions as BSTRs.
		/// </summary>
		[DispId(0)]
		string Text
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1102)]
		ParagraphFormat ParagraphFormat
		{
			[DispId(1102)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1102)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Shrinks the range to its start or end (WdCollapseDirection), e.g. to insert after the text.
		/// </summary>
		[DispId(101)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Collapse([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Direction);
		[DispId(104)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InsertAfter([In][MarshalAs(UnmanagedType.BStr)] string Text);

		/// <summary>
		/// Optional COM arguments are passed by ref object. A caller needs a variable holding
		/// either a boxed Word enum value or Type.Missing to get Word's default.
		/// </summary>
		[DispId(122)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InsertBreak([In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Type);

		/// <summary>
		/// Only FileName is required, and the other ref arguments follow the same Missing rule.
		/// </summary>
		[DispId(123)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InsertFile([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Range, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Link, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Attachment);
	}
}
