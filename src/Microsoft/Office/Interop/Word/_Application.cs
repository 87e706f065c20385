/*
 * Gives .NET access to a running Word application: its name and version, its documents collection,
 * window visibility, activation and a millimetre-to-point converter.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	[ComImport]
	[TypeIdentifier]
	[Guid("00020970-0000-0000-C000-000000000046")]
	[DefaultMember("Name")]
	public interface _Application
	{
		[DispId(0)]
		string Name
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(6)]
		Documents Documents
		{
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(23)]
		bool Visible
		{
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(24)]
		string Version
		{
			[DispId(24)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns points for a length in millimetres at 72 points per 25.4 mm, so 10 mm gives
		/// about 28.35.
		/// </summary>
		[DispId(372)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		float MillimetersToPoints([In] float Millimeters);

		[DispId(385)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Activate();
	}
}
