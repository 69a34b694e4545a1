/*
 * Declares the WCF code mapping contract and the data contracts shared with the edit contracts,
 * including the parameter types of ICTSEditVocabulary and ICTSMapping. Here the service name,
 * description and version come back as plain strings, not as ST as in the browser contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MinoTia.EVS.CTSVAPI
{
    /// <summary>
    /// The code mapping service: describes itself and maps concept codes through its maps.
    /// </summary>
    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSVAPI")]
    public interface CodeMappingOperations
    {
        [OperationContract]
        CTSVersionId getCTSVersion();

        [OperationContract]
        string getServiceDescription();

        [OperationContract]
        string getServiceName();

        [OperationContract]
        string getServiceVersion();

        [OperationContract]
        CodeMap[] getSupportedMaps();

        [OperationContract]
        MappedConceptCode mapConceptCode(ConceptId fromConcept_id, string toCodeSystem_id, string map_name);

        /// <summary>
        /// The reply wraps the entries in a ListOfMapEntry object rather than returning an array,
        /// so the list sits inside an element named entries.
        /// </summary>
        [OperationContract]
        ListOfMapEntry getMapEntries(string mapName);
    }

    [DataContract]
    public class CTSVersionId
    {
        /// <summary>
        /// If the reply leaves out an element, the property keeps its default of 0.
        /// </summary>
        [DataMember]
        public int major { get; set; }

        [DataMember]
        public int minor { get; set; }
    }

    [DataContract]
    public class ConceptId
    {
        [DataMember]
        public string codeSystem_id { get; set; }

        [DataMember]
        public string concept_code { get; set; }
    }

    [DataContract]
    public class CodeMap
    {
        [DataMember]
        public string map_name { get; set; }

        [DataMember]
        public string fromCodeSystem_id { get; set; }

        [DataMember]
        public string toCodeSystem_id { get; set; }
    }

    [DataContract]
    public class MappedConceptCode
    {
        [DataMember]
        public string mappedConcept_code { get; set; }

        [DataMember]
        public string mapQuality { get; set; }
    }

    [DataContract]
    public class ListOfMapEntry
    {
        /// <summary>
        /// Null unless it is set or received. A reply without an entries element leaves it null, so
        /// check it before iterating.
        /// </summary>
        [DataMember]
        public List<MapEntry> entries { get; set; }
    }

    /// <summary>
    /// One entry of a map, as listed by getMapEntries.
    /// </summary>
    [DataContract]
    public class MapEntry
    {
        /// <summary>
        /// With no Order set, the members are written alphabetically: fromConcept_code, mapQuality,
        /// toConcept_code. The wire order therefore differs from the declaration order.
        /// </summary>
        [DataMember]
        public string fromConcept_code { get; set; }

        [DataMember]
        public string toConcept_code { get; set; }

        [DataMember]
        public string mapQuality { get; set; }
    }

    [DataContract]
    public class MapInfo
    {
    }

    [DataContract]
    public class MapEntryKey
    {
    }

    [DataContract]
    public class ListOfmapEntryKey
    {
    }

    [DataContract]
    public class CodeSystemAttribute
    {
    }

    [DataContract]
    public class CodeSystemInfo
    {
    }

    [DataContract]
    public class CodeSystemIdAndVersions
    {
    }

    [DataContract]
    public class ConceptRelationship
    {
    }

    [DataContract]
    public class ConceptDesignation
    {
    }

    [DataContract]
    public class ConceptProperty
    {
    }

    [DataContract]
    public class CompleteCodedConceptDescription
    {
    }

    [DataContract]
    public class Association
    {
    }

    [DataContract]
    public class AssociationFullDescription
    {
    }
}
