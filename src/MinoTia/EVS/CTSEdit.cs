/*
 * Declares two WCF contracts. One is for editing vocabulary content: code systems and their
 * attributes, concepts with their relationships, designations and properties, and associations.
 * The other is for editing code maps and their entries. Both share one contract namespace, so
 * their default actions differ only by contract name, as in ICTSEditVocabulary/DeleteCodeSystem
 * versus ICTSMapping/DeleteMap. ConceptId, CodeSystemInfo and the other parameter types resolve to
 * MinoTia.EVS.CTSVAPI, because only that namespace is imported. The same-named classes in
 * MinoTia.EVS.CTSMAPI are different data contracts and cannot be passed here.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MinoTia.EVS.CTSVAPI;

namespace MinoTia.EVS.CTSEdit
{
    /// <summary>
    /// The vocabulary edit service. DeleteCodeSystem is offered both synchronously and as a
    /// Begin/End pair; WCF takes the two as one operation.
    /// </summary>
    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSEdit")]
    public interface ICTSEditVocabulary
    {
        /// <summary>
        /// Only codeSystemID is sent; callback and asyncState stay on the client. The call returns
        /// at once, and the reply is collected through EndDeleteCodeSystem.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteCodeSystem(List<string> codeSystemID, AsyncCallback callback, object asyncState);

        /// <summary>
        /// Matched to the Begin method by name, so it carries no OperationContract. It blocks until
        /// the reply arrives and raises any fault.
        /// </summary>
        void EndDeleteCodeSystem(IAsyncResult result);

        [OperationContract]
        void DeleteCodeSystem(List<string> codeSystemID);

        /// <summary>
        /// Each inner list travels as a nested array inside its outer parameter element.
        /// </summary>
        [OperationContract]
        void DeleteCodeSystemAttribute(List<string> codeSystemID, List<List<CodeSystemAttribute>> attribute, List<List<string>> attributeValue);

        [OperationContract]
        void InsertCodeSystemOrAttribute(List<CodeSystemInfo> codeSystem, List<bool> isNew);

        [OperationContract]
        void UpdateCodeSystem(List<CodeSystemIdAndVersions> codeSystem, List<string> codeSystemDescription, List<string> fullName);

        [OperationContract]
        void UpdateCodeSystemAttribute(List<string> codeSystemID, List<List<CodeSystemAttribute>> attribute, List<List<string>> attributeOldValue, List<List<string>> attributeNewValue);

        [OperationContract]
        void DeleteConcept(List<ConceptId> concept_id);

        [OperationContract]
        void DeleteConceptAssociation(List<ConceptId> concept_id, List<List<ConceptRelationship>> relationships);

        [OperationContract]
        void DeleteConceptDesignation(List<ConceptId> concept_id, List<List<ConceptDesignation>> designations);

        [OperationContract]
        void DeleteConceptProperty(List<ConceptId> concept_id, List<List<ConceptProperty>> properties);

        [OperationContract]
        void InsertConceptOrAttribute(List<CompleteCodedConceptDescription> concept, List<bool> isNew);

        [OperationContract]
        void UpdateConcept(List<ConceptId> concept_id, List<string> conceptStatus_code);

        /// <summary>
        /// The old and new relationship lists are separate parameters, so each travels as its own
        /// element named relationshipsOld or relationshipsNew.
        /// </summary>
        [OperationContract]
        void UpdateConceptAssociation(List<ConceptId> concept_id, List<List<ConceptRelationship>> relationshipsOld, List<List<ConceptRelationship>> relationshipsNew);

        [OperationContract]
        void UpdateConceptDesignation(List<ConceptId> concept_id, List<List<ConceptDesignation>> designationsOld, List<List<ConceptDesignation>> designationsNew);

        [OperationContract]
        void UpdateConceptProperty(List<ConceptId> concept_id, List<List<ConceptProperty>> propertiesOld, List<List<ConceptProperty>> propertiesNew);

        [OperationContract]
        void DeleteAssociation(List<Association> associationsList);

        [OperationContract]
        void InsertAssociation(List<AssociationFullDescription> associationDescriptionList);

        [OperationContract]
        void UpdateAssociation(List<AssociationFullDescription> associationList);
    }

    /// <summary>
    /// The map edit service.
    /// </summary>
    [ServiceContract(Namespace = "urn://MinoTia.EVS/CTSEdit")]
    public interface ICTSMapping
    {
        [OperationContract]
        void InsertMap(MapInfo map);

        /// <summary>
        /// Every parameter name, Description included, becomes an element name in the request, so
        /// renaming any of them changes the message the service receives.
        /// </summary>
        [OperationContract]
        void UpdateMap(string oldMapName, string mapName, string sourceCsVersion, string targetCSVersion, string Description);

        [OperationContract]
        void InsertMapEntry(ListOfMapEntry mapEntryList);

        [OperationContract]
        void UpdateMapEntry(MapEntryKey entryKey, string newQuality);

        [OperationContract]
        void DeleteMapEntry(ListOfmapEntryKey entryKey);

        [OperationContract]
        void DeleteMap(string mapName, bool cascade);
    }
}
