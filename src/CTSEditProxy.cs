/*
 * Gives a WCF client for the vocabulary edit contract, built on ClientBase so that each forwarded
 * call goes through its Channel proxy to the remote service. Code-system deletion comes in two
 * forms: a blocking DeleteCodeSystem, and a Begin/End pair that follows the asynchronous
 * programming model. In that pair, BeginDeleteCodeSystem starts the call and EndDeleteCodeSystem
 * must later be given the IAsyncResult it returned. The list of code-system IDs is passed to the
 * service exactly as received, with no checks made here.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MinoTia.EVS.CTSEdit;
using MinoTia.EVS.CTSVAPI;

/// <summary>
/// This class is a proxy class for the vocabulary Edit Service. The object of this
/// class is used by import tool to delete code systems through the edit service.
/// </summary>
public class CTSEditProxy : ClientBase<ICTSEditVocabulary>, ICTSEditVocabulary
{
    /// <summary>
    /// Starts the delete without blocking the caller. The callback runs when the service call
    /// completes, and asyncState is handed back through the returned IAsyncResult's AsyncState, so
    /// the callback can tell which request finished.
    /// </summary>
    public IAsyncResult BeginDeleteCodeSystem(List<string> codeSystemID, AsyncCallback callback, object asyncState)
    {
        return Channel.BeginDeleteCodeSystem(codeSystemID, callback, asyncState);
    }

    /// <summary>
    /// Completes a call started by BeginDeleteCodeSystem and must receive that method's
    /// IAsyncResult. It blocks while the call is still running, and a fault from the service is
    /// raised to the caller here. It needs to be called even though nothing is returned, or an
    /// error from the delete is never observed.
    /// </summary>
    public void EndDeleteCodeSystem(IAsyncResult result)
    {
        Channel.EndDeleteCodeSystem(result);
    }

    /// <summary>
    /// Synchronous form: the calling thread waits until the service replies, and a service fault
    /// comes back as an exception from this call.
    /// </summary>
    public void DeleteCodeSystem(List<string> codeSystemID)
    {
        // codeSystemID is not checked for null or empty entries, so the service side alone
        // determines what such input does.
        Channel.DeleteCodeSystem(codeSystemID);
    }
    public void DeleteCodeSystemAttribute(List<string> codeSystemID, List<List<CodeSystemAttribute>> attribute, List<List<string>> attributeValue)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void InsertCodeSystemOrAttribute(List<CodeSystemInfo> codeSystem, List<bool> isNew)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void UpdateCodeSystem(List<CodeSystemIdAndVersions> codeSystem, List<string> codeSystemDescription, List<string> fullName)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void UpdateCodeSystemAttribute(List<string> codeSystemID, List<List<CodeSystemAttribute>> attribute, List<List<string>> attributeOldValue, List<List<string>> attributeNewValue)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }
   
    public void DeleteConcept(List<ConceptId> concept_id)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void DeleteConceptAssociation(List<ConceptId> concept_id, List<List<ConceptRelationship>> relationships)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void DeleteConceptDesignation(List<ConceptId> concept_id, List<List<ConceptDesignation>> designations)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void DeleteConceptProperty(List<ConceptId> concept_id, List<List<ConceptProperty>> properties)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void InsertConceptOrAttribute(List<CompleteCodedConceptDescription> concept, List<bool> isNew)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void UpdateConcept(List<ConceptId> concept_id, List<string> conceptStatus_code)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void UpdateConceptAssociation(List<ConceptId> concept_id, List<List<ConceptRelationship>> relationshipsOld, List<List<ConceptRelationship>> relationshipsNew)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void UpdateConceptDesignation(List<ConceptId> concept_id, List<List<ConceptDesignation>> designationsOld, List<List<ConceptDesignation>> designationsNew)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void UpdateConceptProperty(List<ConceptId> concept_id, List<List<ConceptProperty>> propertiesOld, List<List<ConceptProperty>> propertiesNew)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void DeleteAssociation(List<Association> associationsList)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void InsertAssociation(List<AssociationFullDescription> associationDescriptionList)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }

    public void UpdateAssociation(List<AssociationFullDescription> associationList)
    {
        throw new System.Exception("The method or operation is not implemented.");
    }
}
