using System;
using System.ServiceModel;
using System.Reflection;
using MinoTia.Tracing;
namespace CTSImportProxy
{    
    /// <summary>
    /// This class is a proxy class for the domain Export Service. It is used 
    /// to export a particular domain from Database and persist it in an Excel
    /// spreadsheet. The object of this class is used by import tool which requires access
    /// to VAPI service.
    /// </summary>
    public class CTSExportProxy : ClientBase<ICTSExport>, ICTSExport
    {

        /// <summary>
        /// This method is responsible for calling domain export service. This gives an asynchronous call for 
        /// exporting domain from database to an Excel sheet.
        /// </summary>
        /// <param name="codingSchemeName">It represents the name of the code System</param>
        /// <param name="callback">A delegate that refers to the method that is called when the asynchronous operation is complete.</param>
        public IAsyncResult BeginExportCStoExcel(string codingSchemeName, AsyncCallback callback, object asyncState)
        {
            // The start time is taken before the entry trace so the same value is logged on entry
            // and passed to the exit trace, which uses it to compute the elapsed time.
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);

            try
            {
                // The exit trace runs in the finally block, so it is written even when the channel
                // call throws; it measures only the time to start the call, not the export itself.
                return Channel.BeginExportCStoExcel(codingSchemeName, callback, asyncState);
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        /// <summary>
        /// This method is used to end the asynchronous call
        /// </summary>
        /// <param name="result">An IAsyncResult that stores state information and any user defined data for this asynchronous operation</param>
        /// <returns>Returns a byte array which represents an Excel workbook</returns>
        public byte[] EndExportCStoExcel(IAsyncResult result)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);

            try
            {
                // This blocks until the service returns the spreadsheet bytes or rethrows any
                // fault raised during the export; the result must come from the matching Begin
                // call on this proxy.
                return Channel.EndExportCStoExcel(result);
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        /// <summary>
        /// This method is responsible for calling VAPI web service. This gives an asynchronous call for 
        /// exporting VSD from database to an Excel sheet.
        /// </summary>
        /// <param name="valueSetName">It represents the name of the value set</param>
        /// <param name="callback">A delegate that refers to the method that is called when the asynchronous operation is complete.</param>
        public IAsyncResult BeginExportVStoExcel(string valueSetName, AsyncCallback callback, object asyncState)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);

            try
            {
                // Same pattern as the code system export: the entry and exit traces bracket only
                // the dispatch of the request.
                return Channel.BeginExportVStoExcel(valueSetName, callback, asyncState);
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        /// <summary>
        /// This method is used to end the asynchronous call
        /// </summary>
        /// <param name="result">An IAsyncResult that stores state information and any user defined data for this asynchronous operation</param>
        /// <returns>Returns a byte array which represents an Excel workbook</returns>
        public byte[] EndExportVStoExcel(IAsyncResult result)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);

            try
            {
                // The exit trace is written whether the end call returns the bytes or throws.
                return Channel.EndExportVStoExcel(result);
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
            
        }

        /// <summary>
        /// Starts an asynchronous export of the named map; the result is collected with
        /// EndExportCMtoExcel using the returned IAsyncResult.
        /// </summary>
        public IAsyncResult BeginExportCMtoExcel(String mapName, AsyncCallback callback, object asyncState)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);

            try
            {
                return Channel.BeginExportCMtoExcel(mapName, callback, asyncState);
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        /// <summary>
        /// This method is used to end the asynchronous call
        /// </summary>
        /// <param name="result">An IAsyncResult that stores state information and any user defined data for this asynchronous operation</param>
        /// <returns>Returns a byte array which represents an Excel workbook</returns>
        public byte[] EndExportCMtoExcel(IAsyncResult result)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);

            try
            {
                // The timing logged here covers only the wait for the result inside this call, not
                // the whole export.
                return Channel.EndExportCMtoExcel(result);
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }   
        }
        
    }
}
