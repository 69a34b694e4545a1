/*
 * Client for the code-mapping query contract that wraps every service call in optional entry and
 * exit tracing. Each method takes a UTC start time and writes an entry record if entry tracing is
 * on. It then forwards its arguments unchanged to base.Channel. A finally block writes an exit
 * record with the end time and the saved start time, so that record appears whether the call
 * returns or throws. With no constructors declared, only the parameterless ClientBase constructor
 * exists, so this contract's endpoint must come from configuration. No state is kept between calls
 * beyond the channel that ClientBase owns.
 */
using System;

namespace CTSImportProxy {
    public class CTSMappingProxy : System.ServiceModel.ClientBase<MinoTia.EVS.CTSVAPI.CodeMappingOperations>, MinoTia.EVS.CTSVAPI.CodeMappingOperations {
        
        public MinoTia.EVS.CTSVAPI.CTSVersionId getCTSVersion() {
            // The start time is read before the tracing check. This way the exit trace in the
            // finally block always has it, even when entry tracing is off and only exit tracing is
            // on.
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            // The return sits inside try and the trace sits in finally. The exit record is
            // therefore written after the channel call finishes, and also when it throws, without
            // catching or changing the exception.
            try {
                return base.Channel.getCTSVersion();
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        public string getServiceDescription() {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.getServiceDescription();
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        public string getServiceName() {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.getServiceName();
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        public string getServiceVersion() {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.getServiceVersion();
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        public MinoTia.EVS.CTSVAPI.CodeMap[] getSupportedMaps() {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.getSupportedMaps();
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// All three arguments travel to the service as given. Which map and target code system
        /// apply is decided on the service side, not checked here.
        /// </summary>
        public MinoTia.EVS.CTSVAPI.MappedConceptCode mapConceptCode(MinoTia.EVS.CTSVAPI.ConceptId fromConcept_id, string toCodeSystem_id, string map_name) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.mapConceptCode(fromConcept_id, toCodeSystem_id, map_name);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
        
        /// <summary>
        /// The entry list the service sends back for mapName is returned as is, with no copying or
        /// filtering on this side.
        /// </summary>
        public MinoTia.EVS.CTSVAPI.ListOfMapEntry getMapEntries(string mapName) {
            System.DateTime methodEntryTime = DateTime.UtcNow;
            if (MinoTia.Tracing.IWTrace.IsEntryEnabled)
                MinoTia.Tracing.IWTrace.Entry(System.Reflection.MethodInfo.GetCurrentMethod(), methodEntryTime);

            try {
                return base.Channel.getMapEntries(mapName);
            } finally {
                if (MinoTia.Tracing.IWTrace.IsExitEnabled)
                    MinoTia.Tracing.IWTrace.Exit(System.Reflection.MethodInfo.GetCurrentMethod(), DateTime.UtcNow, methodEntryTime);

            }
        }
    }
}
