/*
 * Lets .NET code walk Word's collection of tables with foreach.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Item")]
	[Guid("0002094D-0000-0000-C000-000000000046")]
	public interface Tables : IEnumerable
	{
		/// <summary>
		/// DispId -4 is COM's standard enumerator id. The custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable method.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}
}
