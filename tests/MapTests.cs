using System.IO;
using System.Linq;
using System.ServiceModel;
using CTSImportProxy;
using MinoTia.EVS.CTSVAPI;
using Xunit;
using static StandIn;

[Collection("stand-in")]
public class MapTests
{
    readonly CTSImportProxy.CTSImportProxy import = new CTSImportProxy.CTSImportProxy();
    readonly CTSMappingProxy mapping = new CTSMappingProxy();

    /// <summary>
    /// Always maps from "cs-from" to "cs-to"; with no entries, the stream holds just the header
    /// row.
    /// </summary>
    static Stream MapSheet(string name, params string[] entries)
    {
        return new MemoryStream(Sheet(new[] { name + "\tcs-from\tcs-to" }.Concat(entries).ToArray()));
    }

    bool Supported(string mapName)
    {
        // Presence in the supported-map list is how the tests tell whether a map still exists.
        return mapping.getSupportedMaps().Any(m => m.map_name == mapName);
    }

    [Fact]
    public void ImportsCodeMappingStreamSynchronouslyAndThroughBeginEnd()
    {
        // As with the sheet imports, the first row holds the map name and its entry count.
        var row = import.ImportCodeMappingSimple(MapSheet("map-sync", "A\tX\tequivalent", "B\tY\tbroader")).Tables[0].Rows[0];
        Assert.Equal(new object[] { "map-sync", 2 }, row.ItemArray);

        var result = import.BeginImportCodeMappingSimple(MapSheet("map-async", "A\tX\tequivalent"), null, null);
        row = import.EndImportCodeMappingSimple(result).Tables[0].Rows[0];
        Assert.Equal(new object[] { "map-async", 1 }, row.ItemArray);
    }

    [Fact]
    public void ExportsMapAsTheSheetItWasImportedFrom()
    {
        var sheet = MapSheet("map-export", "A\tX\tequivalent");
        import.ImportCodeMappingSimple(sheet);
        var export = new CTSExportProxy();
        // MemoryStream.ToArray returns the whole buffer whatever the stream position, so the
        // comparison still works after the import has read the stream.
        Assert.Equal(((MemoryStream)sheet).ToArray(), export.EndExportCMtoExcel(export.BeginExportCMtoExcel("map-export", null, null)));
    }

    [Fact]
    public void DescribesTheMappingServiceFromTheStandInsConfiguration()
    {
        var version = mapping.getCTSVersion();
        Assert.Equal(new[] { 1, 2 }, new[] { version.major, version.minor });
        Assert.Equal("EVS stand-in code mapping service", mapping.getServiceName());
        Assert.StartsWith("Maps concept codes", mapping.getServiceDescription());
        Assert.Equal("1.0", mapping.getServiceVersion());
    }

    [Fact]
    public void ListsSupportedMapsWithTheirCodeSystems()
    {
        import.ImportCodeMappingSimple(MapSheet("map-listed"));
        // Single fails if the map is missing or listed twice.
        var map = mapping.getSupportedMaps().Single(m => m.map_name == "map-listed");
        Assert.Equal(new[] { "cs-from", "cs-to" }, new[] { map.fromCodeSystem_id, map.toCodeSystem_id });
    }

    [Fact]
    public void MapsConceptCodeThroughTheNamedMapAndFaultsOnAnUnmappedCode()
    {
        import.ImportCodeMappingSimple(MapSheet("map-concept", "A\tX\tequivalent", "B\tY\tbroader"));
        // Code B was imported as "B→Y broader", so the lookup returns Y with that quality. Code C
        // has no entry, so the same call faults.
        var mapped = mapping.mapConceptCode(new ConceptId { codeSystem_id = "cs-from", concept_code = "B" }, "cs-to", "map-concept");
        Assert.Equal(new[] { "Y", "broader" }, new[] { mapped.mappedConcept_code, mapped.mapQuality });

        Assert.ThrowsAny<FaultException>(() => mapping.mapConceptCode(new ConceptId { codeSystem_id = "cs-from", concept_code = "C" }, "cs-to", "map-concept"));
    }

    [Fact]
    public void ListsTheEntriesOfAMap()
    {
        import.ImportCodeMappingSimple(MapSheet("map-entries", "A\tX\tequivalent", "B\tY\tbroader"));
        // Entries are expected back in the order of the sheet's rows.
        var entries = mapping.getMapEntries("map-entries").entries.Select(e => e.fromConcept_code + ">" + e.toConcept_code + ":" + e.mapQuality);
        Assert.Equal(new[] { "A>X:equivalent", "B>Y:broader" }, entries);
    }

    [Fact]
    public void DeletesMapsWithAndWithoutCascade()
    {
        import.ImportCodeMappingSimple(MapSheet("map-cascade", "A\tX\tequivalent"));
        import.ImportCodeMappingSimple(MapSheet("map-empty"));
        var edit = new CTSEditMappingProxy();

        // With cascade a map with entries is deleted; without it an empty map still is.
        edit.DeleteMap("map-cascade", true);
        edit.DeleteMap("map-empty", false);
        Assert.False(Supported("map-cascade"));
        Assert.False(Supported("map-empty"));
    }

    [Fact]
    public void DeleteWithoutCascadeOfAMapWithEntriesFaultsAndKeepsTheMap()
    {
        import.ImportCodeMappingSimple(MapSheet("map-kept", "A\tX\tequivalent"));
        // Without cascade, a map that still has entries is refused with a fault, and the map stays
        // listed.
        Assert.ThrowsAny<FaultException>(() => new CTSEditMappingProxy().DeleteMap("map-kept", false));
        Assert.True(Supported("map-kept"));
    }
}
