/*
 * WCF client for the IMessageEdit contract, built on ClientBase's parameterless constructor, so
 * its endpoint must be configured for that contract. The value-set delete, in both its blocking
 * and its Begin/End form, forwards arguments straight to the channel. Unlike the import proxies,
 * it does no tracing.
 */
using System;
using System.Collections.Generic;

public class CTSValueSetProxy : System.ServiceModel.ClientBase<IMessageEdit>, IMessageEdit
{
    /// <summary>
    /// The whole descriptor list goes in one request. The call returns once it has started, and the
    /// caller must keep the returned IAsyncResult for EndDeleteValueSet.
    /// </summary>
    public IAsyncResult BeginDeleteValueSet(List<MinoTia.EVS.CTSMAPI.ValueSetDescriptor> valueSetID, AsyncCallback callback, object asyncState)
    {
        return Channel.BeginDeleteValueSet(valueSetID, callback, asyncState);
    }

    /// <summary>
    /// Finishes the delete started by BeginDeleteValueSet. Since it returns nothing, this is where
    /// the caller learns of failure: any fault from the service is thrown here.
    /// </summary>
    public void EndDeleteValueSet(IAsyncResult result)
    {
        Channel.EndDeleteValueSet(result);
    }

    /// <summary>
    /// Blocking form of the same delete. The list is passed as given, so an empty or null list
    /// reaches the service unchanged.
    /// </summary>
    public void DeleteValueSet(List<MinoTia.EVS.CTSMAPI.ValueSetDescriptor> valueSetID)
    {
        Channel.DeleteValueSet(valueSetID);
    }

    public void DeleteValueSet_CodeReference(MinoTia.EVS.CTSMAPI.ValueSetDescriptor valueSet, List<string> codes)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void DeleteValueSet_ValueSetReference(MinoTia.EVS.CTSMAPI.ValueSetDescriptor valueSet, List<MinoTia.EVS.CTSMAPI.ValueSetConstructor> valueSetReference)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void DeleteVocabularyDomain_ValueSet(List<MinoTia.EVS.CTSMAPI.ValueSetDescriptor> valueSet, List<string> vocabularyDomain, List<string> context)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void InsertValueSet(List<MinoTia.EVS.CTSMAPI.ValueSetDescriptor> valueSet, List<string> basedOnCodeSystem_ID, List<bool> allCodes, List<string> definingExpression, List<string> description)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void InsertValueSet_CodeReferece(MinoTia.EVS.CTSMAPI.ValueSetDescriptor valueSet, List<MinoTia.EVS.CTSMAPI.ValueSetCodeReference> codes, List<bool> isHeadCode)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void InsertValueSet_ValueSetReferece(MinoTia.EVS.CTSMAPI.ValueSetDescriptor valueSet, List<MinoTia.EVS.CTSMAPI.ValueSetConstructor> valueSetReference)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void InsertVocabularyDomain_ValueSet(List<MinoTia.EVS.CTSMAPI.ValueSetDescriptor> valueSet, List<string> vocabularyDomain, List<string> context)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void UpdateValueSet(List<MinoTia.EVS.CTSMAPI.ValueSetDescriptor> valueSet, List<string> definingExpression, List<string> description)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void UpdateValueSet_CodeReference(MinoTia.EVS.CTSMAPI.ValueSetDescriptor valueSet, List<MinoTia.EVS.CTSMAPI.ValueSetCodeReference> codes, List<bool> isHeadCode)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void UpdateValueSet_ValueSetReference(MinoTia.EVS.CTSMAPI.ValueSetDescriptor valueSet, List<MinoTia.EVS.CTSMAPI.ValueSetConstructor> valueSetReference)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void UpdateVocabularyDomain_ValueSet(List<MinoTia.EVS.CTSMAPI.ValueSetDescriptor> valueSet, List<string> vocabularyDomain, List<string> context, List<MinoTia.EVS.CTSMAPI.ValueSetDescriptor> valueSetOld, List<string> contextOld)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void Delete(List<string> vocabularyDomain)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void Insert(List<string> vocabularyDomain, List<string> description, List<string> restrictsDomain)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void Udate(List<string> vocabularyDomain, List<string> descriptionNew, List<string> restrictsDomainNew)
    {
        throw new Exception("The method or operation is not implemented.");
    }
}
