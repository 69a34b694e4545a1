/*
 * Declares the WCF browsing contract and the data contracts its operations use. Most operations
 * pass text as HL7 ST values. The two designation lookups instead take plain strings, a bool and
 * ints. Only CodeSystemDescriptor and ValueSetDescriptor declare data members here.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using MinoTia.HL7.ITS;

namespace MinoTia.EVS.CTSMAPI
{
    /// <summary>
    /// The message browser service. The list operations take the match text (in0), the match
    /// algorithm code (in1), a timeout (in2) and a size limit (in3).
    /// </summary>
    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSMAPI")]
    public interface BrowserOperations
    {
        [OperationContract]
        CTSVersionId getCTSVersion();

        [OperationContract]
        ST getHL7ReleaseVersion();

        [OperationContract]
        ST getServiceDescription();

        [OperationContract]
        ST getServiceName();

        [OperationContract]
        ST getServiceVersion();

        [OperationContract]
        RIMCodedAttribute[] getSupportedAttributes(ST in0, ST in1, int in2, int in3);

        /// <summary>
        /// A null ST argument is sent as a nil element rather than left out of the request.
        /// </summary>
        [OperationContract]
        CodeSystemDescriptor[] getSupportedCodeSystems(ST in0, ST in1, int in2, int in3);

        [OperationContract]
        ST[] getSupportedMatchAlgorithms();

        [OperationContract]
        ValueSetDescriptor[] getSupportedValueSets(ST in0, ST in1, int in2, int in3);

        [OperationContract]
        ST[] getSupportedVocabularyDomains(ST in0, ST in1, int in2, int in3);

        [OperationContract]
        BL isCodeInValueSet(UID in0, ST in1, BL in2, ConceptId in3);

        [OperationContract]
        CodeSystemInfo lookupCodeSystem(UID in0, ST in1);

        /// <summary>
        /// Unlike the ST-based list operations, this takes its timeout and size limit as named
        /// parameters, so the request elements are timeout and sizeLimit rather than in2 and in3.
        /// </summary>
        [OperationContract]
        CD[] lookupConceptCodesByDesignationInDomain(string vocabularyDomain_Name, string context, string matchText, string matchAlgorithm_code, string language_code, bool activeConceptsOnly, int timeout, int sizeLimit);

        [OperationContract]
        CD[] lookupConceptCodesByDesignationInValueSet(string valueSet_id, string matchText, string matchAlgorithm_code, string language_code, bool activeConceptsOnly, int timeout, int sizeLimit);

        [OperationContract]
        FullValueSetDescription lookupValueSet(UID in0, ST in1);

        [OperationContract]
        ValueSetDescriptor lookupValueSetForDomain(ST in0, ST in1);

        [OperationContract]
        FullValueSetDescription lookupValueSetInfo(UID in0, ST in1);

        [OperationContract]
        VocabularyDomainDescription lookupVocabularyDomain(ST in0);
    }

    [DataContract]
    public class CodeSystemDescriptor
    {
        /// <summary>
        /// With no Order set, the serializer writes members in alphabetical order, codeSystem_id
        /// then codeSystem_name. Renaming a property changes both its element name and its place in
        /// the message.
        /// </summary>
        [DataMember]
        public string codeSystem_id { get; set; }

        [DataMember]
        public string codeSystem_name { get; set; }
    }

    /// <summary>
    /// The data contract namespace is derived from the CLR namespace MinoTia.EVS.CTSMAPI, so moving
    /// this class to another namespace changes its type on the wire.
    /// </summary>
    [DataContract]
    public class ValueSetDescriptor
    {
        [DataMember]
        public string valueSet_id { get; set; }

        [DataMember]
        public string valueSet_name { get; set; }
    }

    [DataContract]
    public class ValueSetConstructor
    {
    }

    [DataContract]
    public class ValueSetCodeReference
    {
    }

    /// <summary>
    /// Despite the shared name, this is a different data contract from
    /// MinoTia.EVS.CTSVAPI.CTSVersionId. getCTSVersion in this contract returns this type, which
    /// declares no members.
    /// </summary>
    [DataContract]
    public class CTSVersionId
    {
    }

    [DataContract]
    public class RIMCodedAttribute
    {
    }

    [DataContract]
    public class ConceptId
    {
    }

    [DataContract]
    public class CodeSystemInfo
    {
    }

    [DataContract]
    public class FullValueSetDescription
    {
    }

    [DataContract]
    public class VocabularyDomainDescription
    {
    }
}
