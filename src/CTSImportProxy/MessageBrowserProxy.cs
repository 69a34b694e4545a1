/*
 * Wraps a WCF client channel for the browser operations contract and brackets every member with
 * entry and exit tracing. Only getSupportedCodeSystems and getSupportedValueSets pass their
 * arguments through Channel to the remote service and return its arrays. Every member has the same
 * shape: take a UTC start time, write an entry trace if enabled, run the body inside try, and
 * write an exit trace from finally using the start time and a fresh timestamp. The class declares
 * no constructors, so instances use ClientBase's parameterless constructor, which reads its
 * endpoint from application configuration.
 */
using MinoTia.EVS.CTSMAPI;
using System;
using System.Reflection;
using MinoTia.HL7.ITS;
using System.ServiceModel;
using MinoTia.Tracing;

namespace CTSImportProxy
{
    /// <summary>
    /// This class is a proxy class for the message Browser Service. The object of this
    /// class is used by import tool to list the supported code systems and value sets.
    /// </summary>
    public class MessageBrowserProxy : ClientBase<BrowserOperations>, BrowserOperations
    {
        #region BrowserOperations Members

        public CTSVersionId getCTSVersion()
        {
            // The start time is taken before the entry check, so the Exit call receives the same
            // value that Entry received, along with the time at exit.
            DateTime t = DateTime.UtcNow;
            // The IsEntryEnabled guard keeps both the reflective MethodInfo.GetCurrentMethod
            // lookup and the Entry call from running when entry tracing is off.
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                // Exit is written from finally, so it runs whether the try block returns or
                // throws. Any exception continues to the caller only after the exit record is
                // written.
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public MinoTia.HL7.ITS.ST getHL7ReleaseVersion()
        {

            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public MinoTia.HL7.ITS.ST getServiceDescription()
        {
            DateTime t = DateTime.UtcNow;
            // UtcNow is used for both timestamps, so a local time-zone or daylight-saving change
            // between entry and exit does not shift one value against the other.
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public MinoTia.HL7.ITS.ST getServiceName()
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }

        }

        public MinoTia.HL7.ITS.ST getServiceVersion()
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public RIMCodedAttribute[] getSupportedAttributes(MinoTia.HL7.ITS.ST in0, MinoTia.HL7.ITS.ST in1, int in2, int in3)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        /// <summary>
        /// The four arguments are forwarded unchanged; in0, in1, in2 and in3 are neither checked
        /// nor converted here. The array returned by the service is handed straight back, so
        /// whether it can be null or empty is decided by the service.
        /// </summary>
        public CodeSystemDescriptor[] getSupportedCodeSystems(MinoTia.HL7.ITS.ST in0, MinoTia.HL7.ITS.ST in1, int in2, int in3)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                // Because the return sits inside try, the finally block writes its exit trace
                // after the channel call has produced its result but before the caller receives
                // it.
                return Channel.getSupportedCodeSystems(in0, in1, in2, in3);
            }
            finally
            {
                // IsExitEnabled is tested separately from IsEntryEnabled, so if only one switch is
                // on, exit records can appear without matching entry records, or the reverse.
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public MinoTia.HL7.ITS.ST[] getSupportedMatchAlgorithms()
        {

            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        /// <summary>
        /// This is the same pass-through as getSupportedCodeSystems, but for value-set descriptors:
        /// the arguments go unchanged to the channel, and its array comes back as is.
        /// </summary>
        public ValueSetDescriptor[] getSupportedValueSets(MinoTia.HL7.ITS.ST in0, MinoTia.HL7.ITS.ST in1, int in2, int in3)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                // A fault or communication error from this channel call leaves the method
                // unchanged, after the finally block has written the exit trace.
                return Channel.getSupportedValueSets(in0, in1, in2, in3);
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public MinoTia.HL7.ITS.ST[] getSupportedVocabularyDomains(MinoTia.HL7.ITS.ST in0, MinoTia.HL7.ITS.ST in1, int in2, int in3)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public MinoTia.HL7.ITS.BL isCodeInValueSet(UID in0, MinoTia.HL7.ITS.ST in1, MinoTia.HL7.ITS.BL in2, ConceptId in3)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public CodeSystemInfo lookupCodeSystem(UID in0, MinoTia.HL7.ITS.ST in1)
        {
            DateTime t = DateTime.UtcNow;
            // t is a local variable in every member, so concurrent calls on one proxy instance
            // share no timing state between them.
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public MinoTia.HL7.ITS.CD[] lookupConceptCodesByDesignationInDomain(string vocabularyDomain_Name, string context, string matchText, string matchAlgorithm_code, string language_code, bool activeConceptsOnly, int timeout, int sizeLimit)
                    
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public MinoTia.HL7.ITS.CD[] lookupConceptCodesByDesignationInValueSet(string valueSet_id, string matchText, string matchAlgorithm_code, string language_code, bool activeConceptsOnly, int timeout, int sizeLimit)
                      
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public FullValueSetDescription lookupValueSet(UID in0, MinoTia.HL7.ITS.ST in1)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }        
        }

        public ValueSetDescriptor lookupValueSetForDomain(MinoTia.HL7.ITS.ST in0, MinoTia.HL7.ITS.ST in1)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public FullValueSetDescription lookupValueSetInfo(UID in0, MinoTia.HL7.ITS.ST in1)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        public VocabularyDomainDescription lookupVocabularyDomain(MinoTia.HL7.ITS.ST in0)
        {
            DateTime t = DateTime.UtcNow;
            if (IWTrace.IsEntryEnabled) IWTrace.Entry(MethodInfo.GetCurrentMethod(), t);
            try
            {
                throw new Exception("The method or operation is not implemented.");
            }
            finally
            {
                // GetCurrentMethod is looked up again here rather than reused from entry, because
                // the entry lookup only happens when entry tracing is enabled.
                if (IWTrace.IsExitEnabled) IWTrace.Exit(MethodInfo.GetCurrentMethod(), DateTime.UtcNow, t);
            }
        }

        #endregion
    }
}
