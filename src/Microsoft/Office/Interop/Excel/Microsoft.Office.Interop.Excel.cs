/*
 * Declares local COM interface types for a few Excel formatting and page-layout objects: borders,
 * fonts, cell fill and print margins. Each interface is dispatch-only, so every property access
 * becomes an IDispatch call keyed by the DispId on the member, not by its name or position. The
 * TypeIdentifier attribute with the GUID lets the runtime treat each type as equivalent to the
 * interop type that has the same GUID.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Extending IEnumerable lets a foreach walk the COM object's own enumerator, and DefaultMember
    /// names _Default as the member that reflection-based callers use as the default.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, DefaultMember("_Default"), Guid("00020855-0000-0000-C000-000000000046")]
    public interface Borders : IEnumerable
    {
        /// <summary>
        /// An object marshalled with UnmanagedType.Struct travels as a VARIANT, so callers box
        /// whatever constant they assign. The DispId must match Excel's, or the call reaches
        /// another property or fails.
        /// </summary>
        [DispId(0x77)]
        object LineStyle { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)] get; [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// This uses the same VARIANT marshalling as LineStyle, and only the DispId tells the two
        /// apart at call time.
        /// </summary>
        [DispId(120)]
        object Weight { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }

    /// <summary>
    /// Only two font members are declared; no stubs are needed for the rest, because dispatch calls
    /// are resolved by DispId when they are made.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("0002084D-0000-0000-C000-000000000046")]
    public interface Font
    {
        /// <summary>
        /// Bold is typed as object rather than bool because the value is a VARIANT; a boxed bool
        /// goes across as a VARIANT boolean.
        /// </summary>
        [DispId(0x60)]
        object Bold { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.Struct), In] set; }
        /// <summary>
        /// Size is also a VARIANT, so its numeric type is set by whatever the caller boxes into it.
        /// </summary>
        [DispId(0x68)]
        object Size { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: MarshalAs(UnmanagedType.Struct), In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }

    /// <summary>
    /// Only the fill colour of a cell's interior is exposed here.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("00020870-0000-0000-C000-000000000046")]
    public interface Interior
    {
        /// <summary>
        /// Color is typed as object, so the colour value is boxed into a VARIANT before the
        /// dispatch call.
        /// </summary>
        [DispId(0x63)]
        object Color { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }

    /// <summary>
    /// These members use concrete types instead of object, so their values are marshalled without
    /// boxing.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("000208B4-0000-0000-C000-000000000046")]
    public interface PageSetup
    {
        /// <summary>
        /// A double crosses as a plain floating-point value, with no VARIANT wrapping in managed
        /// code.
        /// </summary>
        [DispId(0x3ea)]
        double BottomMargin { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x3e7)]
        double LeftMargin { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// The enum crosses as its underlying integer value.
        /// </summary>
        [DispId(0x3ef)]
        XlPaperSize PaperSize { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x3e8)]
        double RightMargin { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x3e9)]
        double TopMargin { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }
}
