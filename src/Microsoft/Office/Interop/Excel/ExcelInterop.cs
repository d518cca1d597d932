/*
 * Declares the part of Excel's COM object model that the program calls, as embedded interop types
 * marked TypeIdentifier, so each stands in for Excel's own type matched by GUID. Workbooks.Add or
 * Open yields a Workbook; a _Worksheet gives Cells, UsedRange and SaveAs; a Range gives indexed
 * cell access, Count, Cells, Rows and Value2. Every GUID and DispId has to equal Excel's own, or
 * the runtime binds to the wrong interface or member.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// InterfaceIsIDispatch makes every Range member a call through IDispatch::Invoke with its
    /// DispId, not through a vtable slot. Deriving from IEnumerable lets callers walk a Range with
    /// foreach.
    /// </summary>
    [ComImport, Guid("00020846-0000-0000-C000-000000000046"), TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// DispId 0 is the default member; IndexerName compiles the indexer as _Default so
        /// range[row, col] reaches it. Both indices travel as VARIANTs and may be omitted.
        /// </summary>
        [IndexerName("_Default")]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
            [param: In, Optional, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        int Count
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(118)]
            get;
        }
        Microsoft.Office.Interop.Excel.Range Cells
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(238)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        Microsoft.Office.Interop.Excel.Range Rows
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(258)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Get and set share DispId 1388, so they are the get and put halves of one dispatch
        /// property.
        /// </summary>
        object Value2
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(1388)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(1388)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
    [ComImport, TypeIdentifier, Guid("000208D8-0000-0000-C000-000000000046")]
    public interface _Worksheet
    {
        Microsoft.Office.Interop.Excel.Range Cells
        {
            [DispId(238)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// LCIDConversion(0) tells the marshaller the unmanaged getter takes a locale ID as its
        /// first argument, which the runtime supplies; the managed getter has none.
        /// </summary>
        Microsoft.Office.Interop.Excel.Range UsedRange
        {
            [DispId(412), LCIDConversion(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Only Filename is required; the other nine parameters are optional VARIANTs that callers
        /// can leave out.
        /// </summary>
        [DispId(1925)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Local);
    }
    /// <summary>
    /// DefaultMember names _Default as the member that callers reach without naming one.
    /// </summary>
    [ComImport, Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(1) places the runtime-supplied locale ID after Template, as the second
        /// unmanaged argument.
        /// </summary>
        [LCIDConversion(1), DispId(181)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
        /// <summary>
        /// With 15 declared parameters, LCIDConversion(15) appends the locale ID as a 16th
        /// unmanaged argument; every parameter except Filename is an optional VARIANT.
        /// </summary>
        [LCIDConversion(15), DispId(1923)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Origin, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Delimiter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Editable, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Notify, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Converter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Local, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
    }
    /// <summary>
    /// The workbook that Workbooks.Add and Workbooks.Open return. The GUID must match Excel's
    /// Workbook interface; no member is called.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface Workbook
    {
    }
}
