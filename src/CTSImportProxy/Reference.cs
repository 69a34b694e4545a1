/*
 * Declares the WCF service contract for the import service and a client proxy that implements it.
 * The proxy forwards each call to the ClientBase channel and wraps it in optional entry and exit
 * tracing. Three imports exist both as a synchronous operation and as a Begin/End pair. An async
 * Begin method takes its operation name from the method name minus the Begin prefix, so each pair
 * shares its wire operation with the synchronous method. Asynchronous callers must call Begin,
 * then pass the returned IAsyncResult to the matching End to get the DataSet.
 */
using System;

/// <summary>
/// This namespace is the base of the default action URIs the async operations derive. The explicit
/// Action strings below repeat it, so changing it alone would make the async and synchronous forms
/// of an operation disagree.
/// </summary>
[System.ServiceModel.ServiceContractAttribute(Namespace="urn://MinoTia.EVS/CTSImport")]
public interface ICTSImport {
    
    /// <summary>
    /// AsyncPattern marks this as the start half of the ImportCodeMappingSimple operation. It
    /// returns an IAsyncResult once the request is under way rather than waiting for the reply.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
    System.IAsyncResult BeginImportCodeMappingSimple(System.IO.Stream inMapping, System.AsyncCallback callback, object asyncState);
    
    /// <summary>
    /// End half of the pair. It needs no attribute of its own, takes the IAsyncResult from the
    /// Begin call, and waits for the reply if it has not arrived yet.
    /// </summary>
    System.Data.DataSet EndImportCodeMappingSimple(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
    System.IAsyncResult BeginImportCSfromXSLSimple(byte[] buffer, System.AsyncCallback callback, object asyncState);
    
    System.Data.DataSet EndImportCSfromXSLSimple(System.IAsyncResult result);
    
    /// <summary>
    /// Start half of ImportVSfromXLSSimple, completed by EndImportVSfromXLSSimple in the same way.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
    System.IAsyncResult BeginImportVSfromXLSSimple(byte[] buffer, System.AsyncCallback callback, object asyncState);
    
    System.Data.DataSet EndImportVSfromXLSSimple(System.IAsyncResult result);
    
    /// <summary>
    /// Older form that reports only a boolean. The Obsolete attribute makes every caller compile
    /// with a warning pointing to the DataSet-returning replacement.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Action="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportCSfromXSL", ReplyAction="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportCSfromXSLResponse")]
    [System.Obsolete("This method is obsolete; use ImportCSfromXSLSimple instead.")]
    bool ImportCSfromXSL(byte[] xslCSFile, System.Collections.Generic.List<string> codingSchemeNames);
    
    /// <summary>
    /// Seven byte arrays of the same type go in one request in this fixed order. Swapping two of
    /// them still compiles but sends the wrong content in those slots.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Action="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportRRFFiles", ReplyAction="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportRRFFilesResponse")]
    System.Data.DataSet ImportRRFFiles(
                byte[] flatfileCodingScheme, 
                byte[] flatFileMRSABFile, 
                byte[] flatFileMRCONSOFile, 
                byte[] flatFileMRDOCFile, 
                byte[] flatFileMRRELFile, 
                byte[] flatFileMRHIERFile, 
                byte[] flatFileUMLS_SAB_ISO_MapFile);
    
    /// <summary>
    /// Obsolete boolean form. Its explicit Action and ReplyAction fix the wire names regardless of
    /// the method's other attributes.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Action="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportVSfromXSL", ReplyAction="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportVSfromXSLResponse")]
    [System.Obsolete("This method is obsolete; use ImportVSfromXLSSimple instead.")]
    bool ImportVSfromXSL(byte[] buffer, System.Collections.Generic.List<string> vsIDsList);
    
    /// <summary>
    /// Synchronous counterpart of BeginImportCSfromXSLSimple. Its explicit action equals the
    /// default action the async pair derives, which lets both forms sit in one contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Action="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportCSfromXSLSimple", ReplyAction="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportCSfromXSLSimpleResponse")]
    System.Data.DataSet ImportCSfromXSLSimple(byte[] buffer);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportVSfromXLSSimple", ReplyAction="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportVSfromXLSSimpleResponse")]
    System.Data.DataSet ImportVSfromXLSSimple(byte[] buffer);
    
    /// <summary>
    /// The Stream is the operation's only parameter, which is the shape WCF requires when a Stream
    /// is passed as the body.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Action="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportCodeMappingSimple", ReplyAction="urn://MinoTia.EVS/CTSImport/ICTSImport/ImportCodeMappingSimpleResponse")]
    System.Data.DataSet ImportCodeMappingSimple(System.IO.Stream inMapping);
}

namespace CTSImportProxy {
    /// <summary>
    /// Each proxy method follows one shape: capture a UTC start time, trace entry if enabled, and
    /// return the channel's result inside try. Exit is traced in finally, so the record is written
    /// both on success and on an exception, which still propagates unchanged.
    /// </summary>
    public class CTSImportProxy : System.ServiceModel.ClientBase<ICTSImport>, ICTSImport {
        
        /// <summary>
        /// Uses the endpoint configured for the ICTSImport contract. Construction fails if
        /// configuration holds none, or more than one, for it.
        /// </summary>
        public CTSImportProxy() {
        }
        
        /// <summary>
        /// Picks a named endpoint from configuration, for when several exist for this contract.
        /// </summary>
        public CTSImportProxy(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Takes binding and behaviour from the named endpoint but sends to the given address
        /// instead of the configured one.
        /// </summary>
        public CTSImportProxy(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CTSImportProxy(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Builds the client from code alone, with no configuration entry needed.
        /// </summary>
        public CTSImportProxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Marking the wrapper obsolete too keeps its own call to the obsolete channel method from
        /// raising a warning. It also passes that warning on to whoever calls this proxy.
        /// </summary>
        [System.Obsolete("This method is obsolete; use ImportCSfromXSLSimple instead.")]
        public bool ImportCSfromXSL(byte[] xslCSFile, System.Collections.Generic.List<string> codingSchemeNames) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.ImportCSfromXSL(xslCSFile, codingSchemeNames);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// The seven arrays are forwarded in the order received. No null or length checks happen
        /// here, so an empty or null file is handled, or rejected, by the service.
        /// </summary>
        public System.Data.DataSet ImportRRFFiles(
                    byte[] flatfileCodingScheme, 
                    byte[] flatFileMRSABFile, 
                    byte[] flatFileMRCONSOFile, 
                    byte[] flatFileMRDOCFile, 
                    byte[] flatFileMRRELFile, 
                    byte[] flatFileMRHIERFile, 
                    byte[] flatFileUMLS_SAB_ISO_MapFile) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.ImportRRFFiles(flatfileCodingScheme, flatFileMRSABFile, flatFileMRCONSOFile, flatFileMRDOCFile, flatFileMRRELFile, flatFileMRHIERFile, flatFileUMLS_SAB_ISO_MapFile);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        [System.Obsolete("This method is obsolete; use ImportVSfromXLSSimple instead.")]
        public bool ImportVSfromXSL(byte[] buffer, System.Collections.Generic.List<string> vsIDsList) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.ImportVSfromXSL(buffer, vsIDsList);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// Returns the service's DataSet without inspecting it. The whole buffer travels in one
        /// request.
        /// </summary>
        public System.Data.DataSet ImportCSfromXSLSimple(byte[] buffer) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.ImportCSfromXSLSimple(buffer);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        public System.Data.DataSet ImportVSfromXLSSimple(byte[] buffer) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.ImportVSfromXLSSimple(buffer);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// The caller still owns inMapping. Nothing here disposes or rewinds it.
        /// </summary>
        public System.Data.DataSet ImportCodeMappingSimple(System.IO.Stream inMapping) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.ImportCodeMappingSimple(inMapping);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// The exit trace fires when Begin returns, so the traced span covers only starting the
        /// call, not the service's work. The result is collected later through
        /// EndImportCodeMappingSimple with the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginImportCodeMappingSimple(System.IO.Stream inMapping, System.AsyncCallback callback, object asyncState) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.BeginImportCodeMappingSimple(inMapping, callback, asyncState);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginImportCodeMappingSimple on this proxy. Its
        /// traced span includes any wait for the reply.
        /// </summary>
        public System.Data.DataSet EndImportCodeMappingSimple(System.IAsyncResult result) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.EndImportCodeMappingSimple(result);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// The callback and asyncState are handed to the channel untouched, and the callback runs
        /// when the asynchronous call completes.
        /// </summary>
        public System.IAsyncResult BeginImportCSfromXSLSimple(byte[] buffer, System.AsyncCallback callback, object asyncState) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.BeginImportCSfromXSLSimple(buffer, callback, asyncState);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// Pairs with BeginImportCSfromXSLSimple. A fault from the asynchronous call is thrown
        /// here, not from Begin.
        /// </summary>
        public System.Data.DataSet EndImportCSfromXSLSimple(System.IAsyncResult result) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.EndImportCSfromXSLSimple(result);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        public System.IAsyncResult BeginImportVSfromXLSSimple(byte[] buffer, System.AsyncCallback callback, object asyncState) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.BeginImportVSfromXLSSimple(buffer, callback, asyncState);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// Completes the call begun by BeginImportVSfromXLSSimple and returns its DataSet,
        /// rethrowing any fault the call produced.
        /// </summary>
        public System.Data.DataSet EndImportVSfromXLSSimple(System.IAsyncResult result) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.EndImportVSfromXLSSimple(result);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
    }
}
