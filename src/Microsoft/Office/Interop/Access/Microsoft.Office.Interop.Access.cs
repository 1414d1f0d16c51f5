/*
 * Declares local COM definitions for the small part of the Access automation model this program
 * uses: opening and closing a database, quitting, and importing or exporting text through
 * DoCmd.TransferText. TypeIdentifier makes these types equivalent to the real Access types by GUID
 * and name, so the full Access interop assembly is not referenced. Each call is dispatched by its
 * DispId, so those numbers and the enum values must match Access's own. The members fit together
 * as OpenCurrentDatabase, then DoCmd.TransferText, then CloseCurrentDatabase, then Quit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Microsoft.Office.Interop.Access
{
    [Guid("68CCE6C0-6129-101B-AF4E-00AA003F0F07")]
    [TypeIdentifier]
    [ComImport]
    public interface _Application
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2141)]
        void CloseCurrentDatabase();

        /// <summary>
        /// Option defaults to acQuitSaveAll, so calling Quit() with no argument saves all open
        /// objects before Access exits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2016)]
        void Quit([In] AcQuitOption Option = AcQuitOption.acQuitSaveAll);

        /// <summary>
        /// Returns the DoCmd object, which holds TransferText.
        /// </summary>
        [DispId(2025)]
        DoCmd DoCmd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2025)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Exclusive defaults to false, so the database opens in shared mode unless the caller asks
        /// for exclusive access.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2382)]
        void OpenCurrentDatabase([In][MarshalAs(UnmanagedType.BStr)] string filepath, [In] bool Exclusive = false, [In][MarshalAs(UnmanagedType.BStr)] string bstrPassword = "");
    }

    /// <summary>
    /// The coclass interface that a created Access application is cast to; its members are those of
    /// _Application.
    /// </summary>
    [Guid("68CCE6C0-6129-101B-AF4E-00AA003F0F07")]
    [TypeIdentifier]
    [ComImport]
    public interface Application : _Application
    {
    }

    [Guid("C547E760-9658-101B-81EE-00AA004750E2")]
    [TypeIdentifier]
    [ComImport]
    public interface DoCmd
    {
        /// <summary>
        /// TransferType defaults to acImportDelim. The other parameters are optional VARIANTs typed
        /// as object, so a C# call may omit any of them. TableName and FileName name the table and
        /// the text file, and HasFieldNames says whether the first row holds column names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1042)]
        void TransferText(
            [In][Optional][DefaultParameterValue(AcTextTransferType.acImportDelim)] AcTextTransferType TransferType,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object SpecificationName,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object TableName,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileName,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object HasFieldNames,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object HTMLTableName,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object CodePage);
    }

    [TypeIdentifier("4affc9a0-5f99-101b-af4e-00aa003f0f07", "Microsoft.Office.Interop.Access.AcQuitOption")]
    [Guid("1451AD50-53DD-3A15-9AD4-9ABEA3E814F8")]
    public enum AcQuitOption
    {
        acQuitPrompt = 0,
        acQuitSaveAll = 1,
        acQuitSaveNone = 2
    }

    [Guid("A66A7F7E-2652-3E6D-8D5B-52675FEAE3F7")]
    [TypeIdentifier("4affc9a0-5f99-101b-af4e-00aa003f0f07", "Microsoft.Office.Interop.Access.AcTextTransferType")]
    public enum AcTextTransferType
    {
        acImportDelim = 0,
        acImportFixed = 1,
        acExportDelim = 2,
        acExportFixed = 3,
        acExportMerge = 4,
        acLinkDelim = 5,
        acLinkFixed = 6,
        acImportHTML = 7,
        acExportHTML = 8,
        acLinkHTML = 9
    }
}
