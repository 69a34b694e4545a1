/*
 * Declares the WCF contract a client uses to edit value sets, their code and value set references,
 * their vocabulary domain links and vocabulary domains. Each method is one SOAP operation. Its
 * default action is built from the contract namespace, the interface name and the operation name.
 * Its parameters travel as elements named after the parameters. So the interface name, the method
 * names and the parameter names all belong to the wire format and must match the service.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MinoTia.EVS.CTSMAPI;

/// <summary>
/// The value set edit service. DeleteValueSet is offered both synchronously and as a Begin/End
/// pair; WCF takes the two as one operation.
/// </summary>
[ServiceContract(Namespace = "urn://MinoTia.EVS/MessageEdit")]
public interface IMessageEdit
{
    /// <summary>
    /// Only valueSetID goes into the request; callback and asyncState stay on the client. WCF names
    /// the operation by dropping the Begin prefix, and the call returns before the reply arrives.
    /// </summary>
    [OperationContract(AsyncPattern = true)]
    IAsyncResult BeginDeleteValueSet(List<ValueSetDescriptor> valueSetID, AsyncCallback callback, object asyncState);

    /// <summary>
    /// WCF finds this by name as the End half of the pair, so it carries no OperationContract of
    /// its own. It waits for the reply and raises any fault the service returned.
    /// </summary>
    void EndDeleteValueSet(IAsyncResult result);

    [OperationContract]
    void DeleteValueSet(List<ValueSetDescriptor> valueSetID);

    [OperationContract]
    void DeleteValueSet_CodeReference(ValueSetDescriptor valueSet, List<string> codes);

    [OperationContract]
    void DeleteValueSet_ValueSetReference(ValueSetDescriptor valueSet, List<ValueSetConstructor> valueSetReference);

    [OperationContract]
    void DeleteVocabularyDomain_ValueSet(List<ValueSetDescriptor> valueSet, List<string> vocabularyDomain, List<string> context);

    [OperationContract]
    void InsertValueSet(List<ValueSetDescriptor> valueSet, List<string> basedOnCodeSystem_ID, List<bool> allCodes, List<string> definingExpression, List<string> description);

    [OperationContract]
    void InsertValueSet_CodeReferece(ValueSetDescriptor valueSet, List<ValueSetCodeReference> codes, List<bool> isHeadCode);

    [OperationContract]
    void InsertValueSet_ValueSetReferece(ValueSetDescriptor valueSet, List<ValueSetConstructor> valueSetReference);

    [OperationContract]
    void InsertVocabularyDomain_ValueSet(List<ValueSetDescriptor> valueSet, List<string> vocabularyDomain, List<string> context);

    [OperationContract]
    void UpdateValueSet(List<ValueSetDescriptor> valueSet, List<string> definingExpression, List<string> description);

    [OperationContract]
    void UpdateValueSet_CodeReference(ValueSetDescriptor valueSet, List<ValueSetCodeReference> codes, List<bool> isHeadCode);

    [OperationContract]
    void UpdateValueSet_ValueSetReference(ValueSetDescriptor valueSet, List<ValueSetConstructor> valueSetReference);

    [OperationContract]
    void UpdateVocabularyDomain_ValueSet(List<ValueSetDescriptor> valueSet, List<string> vocabularyDomain, List<string> context, List<ValueSetDescriptor> valueSetOld, List<string> contextOld);

    [OperationContract]
    void Delete(List<string> vocabularyDomain);

    [OperationContract]
    void Insert(List<string> vocabularyDomain, List<string> description, List<string> restrictsDomain);

    /// <summary>
    /// Udate is the operation name as sent, so the action ends in IMessageEdit/Udate. A renamed
    /// method would no longer reach the same service operation.
    /// </summary>
    [OperationContract]
    void Udate(List<string> vocabularyDomain, List<string> descriptionNew, List<string> restrictsDomainNew);
}
