// Server side of the EVS contracts, for the stand-in only: the same contract names, namespaces,
// operation and parameter names as the library's client contracts, with just the operations that
// the proxies call, all synchronous.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using MinoTia.EVS.CTSVAPI;
using MinoTia.HL7.ITS;
using CodeSystemDescriptor = MinoTia.EVS.CTSMAPI.CodeSystemDescriptor;
using ValueSetDescriptor = MinoTia.EVS.CTSMAPI.ValueSetDescriptor;

namespace EvsStandIn
{
    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSImport")]
    public interface ICTSImport
    {
        [OperationContract]
        DataSet ImportCSfromXSLSimple(byte[] buffer);

        [OperationContract]
        bool ImportCSfromXSL(byte[] xslCSFile, List<string> codingSchemeNames);

        [OperationContract]
        DataSet ImportVSfromXLSSimple(byte[] buffer);

        [OperationContract]
        bool ImportVSfromXSL(byte[] buffer, List<string> vsIDsList);

        [OperationContract]
        DataSet ImportCodeMappingSimple(Stream inMapping);

        [OperationContract]
        DataSet ImportRRFFiles(byte[] flatfileCodingScheme, byte[] flatFileMRSABFile, byte[] flatFileMRCONSOFile, byte[] flatFileMRDOCFile, byte[] flatFileMRRELFile, byte[] flatFileMRHIERFile, byte[] flatFileUMLS_SAB_ISO_MapFile);
    }

    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSExport")]
    public interface ICTSExport
    {
        [OperationContract]
        byte[] ExportCStoExcel(string codingSchemeName);

        [OperationContract]
        byte[] ExportVStoExcel(string valueSetName);

        [OperationContract]
        byte[] ExportCMtoExcel(string mapName);
    }

    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSMAPI")]
    public interface BrowserOperations
    {
        [OperationContract]
        CodeSystemDescriptor[] getSupportedCodeSystems(ST in0, ST in1, int in2, int in3);

        [OperationContract]
        ValueSetDescriptor[] getSupportedValueSets(ST in0, ST in1, int in2, int in3);
    }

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

        [OperationContract]
        ListOfMapEntry getMapEntries(string mapName);
    }

    /// <summary>
    /// The client ICTSEditVocabulary also declares BeginDeleteCodeSystem and EndDeleteCodeSystem,
    /// which WCF folds into this DeleteCodeSystem operation, so asynchronous client calls reach
    /// this synchronous method. IMessageEdit's DeleteValueSet pair below works the same way.
    /// </summary>
    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSEdit")]
    public interface ICTSEditVocabulary
    {
        [OperationContract]
        void DeleteCodeSystem(List<string> codeSystemID);
    }

    [ServiceContract(Namespace = "urn://MinoTia.EVS/MessageEdit")]
    public interface IMessageEdit
    {
        [OperationContract]
        void DeleteValueSet(List<ValueSetDescriptor> valueSetID);
    }

    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSEdit")]
    public interface ICTSMapping
    {
        [OperationContract]
        void DeleteMap(string mapName, bool cascade);
    }
}
