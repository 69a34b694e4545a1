/*
 * Declares a WCF contract of three export operations, code system, value set and map, each split
 * into a Begin/End pair; callers pass Begin's IAsyncResult to the matching End to get the bytes.
 */
using System;
using System.ServiceModel;

/// <summary>
/// The export service: each Begin/End pair returns the named entry as a spreadsheet.
/// </summary>
[ServiceContract(Namespace = "urn://MinoTia.EVS/CTSExport")]
public interface ICTSExport
{
    [OperationContract(AsyncPattern = true)]
    IAsyncResult BeginExportCStoExcel(string codingSchemeName, AsyncCallback callback, object asyncState);

    /// <summary>
    /// WCF pairs this End with its Begin by name and it takes no OperationContract of its own, so
    /// renaming either breaks the operation.
    /// </summary>
    byte[] EndExportCStoExcel(IAsyncResult result);

    [OperationContract(AsyncPattern = true)]
    IAsyncResult BeginExportVStoExcel(string valueSetName, AsyncCallback callback, object asyncState);

    byte[] EndExportVStoExcel(IAsyncResult result);

    [OperationContract(AsyncPattern = true)]
    IAsyncResult BeginExportCMtoExcel(string mapName, AsyncCallback callback, object asyncState);

    byte[] EndExportCMtoExcel(IAsyncResult result);
}
