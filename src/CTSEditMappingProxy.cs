/*
 * WCF client for the map-editing contract. It has no constructors of its own, so ClientBase's
 * parameterless constructor applies and the endpoint for that contract must come from
 * configuration. DeleteMap passes its arguments straight to the service channel.
 */
using System;

public class CTSEditMappingProxy: System.ServiceModel.ClientBase<MinoTia.EVS.CTSEdit.ICTSMapping>, MinoTia.EVS.CTSEdit.ICTSMapping
{
    public void InsertMap(MinoTia.EVS.CTSVAPI.MapInfo map)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void UpdateMap(string oldMapName, string mapName, string sourceCsVersion, string targetCSVersion, string Description)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void InsertMapEntry(MinoTia.EVS.CTSVAPI.ListOfMapEntry mapEntryList)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void UpdateMapEntry(MinoTia.EVS.CTSVAPI.MapEntryKey entryKey, string newQuality)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public void DeleteMapEntry(MinoTia.EVS.CTSVAPI.ListOfmapEntryKey entryKey)
    {
        throw new Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// The map name and cascade flag go to the service as given, with no checks or tracing here.
    /// Any fault the channel raises reaches the caller directly.
    /// </summary>
    public void DeleteMap(string mapName, bool cascade)
    {
        Channel.DeleteMap(mapName, cascade);
    }
}
