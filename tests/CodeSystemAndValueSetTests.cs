using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using CTSImportProxy;
using MinoTia.EVS.CTSMAPI;
using Xunit;
using static StandIn;

[Collection("stand-in")]
public class CodeSystemAndValueSetTests
{
    readonly CTSImportProxy.CTSImportProxy import = new CTSImportProxy.CTSImportProxy();
    readonly CTSExportProxy export = new CTSExportProxy();
    readonly MessageBrowserProxy browser = new MessageBrowserProxy();

    /// <summary>
    /// The last argument limits how many results come back: 0 here lets both matches through in the
    /// listing tests, while 1 yields a single entry.
    /// </summary>
    string[] CodeSystemNames(string match)
    {
        return browser.getSupportedCodeSystems(Match(match), null, 0, 0).Select(c => c.codeSystem_name).ToArray();
    }

    string[] ValueSetNames(string match)
    {
        return browser.getSupportedValueSets(Match(match), null, 0, 0).Select(v => v.valueSet_name).ToArray();
    }

    [Fact]
    public void ImportsCodeSystemSheetSynchronouslyAndThroughBeginEnd()
    {
        // The first result row holds the imported id and the count of entry rows, not counting the
        // header: two entries give 2.
        var row = import.ImportCSfromXSLSimple(Sheet("cs-sync\tSync Import", "A\tAlpha", "B\tBeta")).Tables[0].Rows[0];
        Assert.Equal(new object[] { "cs-sync", 2 }, row.ItemArray);

        // Begin is called with no callback and no state, and End blocks until it returns a result
        // of the same shape as the synchronous call.
        var result = import.BeginImportCSfromXSLSimple(Sheet("cs-async\tAsync Import", "A\tAlpha"), null, null);
        row = import.EndImportCSfromXSLSimple(result).Tables[0].Rows[0];
        Assert.Equal(new object[] { "cs-async", 1 }, row.ItemArray);
    }

#pragma warning disable CS0618 // the obsolete forms are jobs of their own
    [Fact]
    public void ObsoleteCodeSystemImportStoresOnlyListedNames()
    {
        // For code systems the list is matched against the sheet's name column: "Other" is not
        // "Obsolete Unlisted", so the call returns false. The browse on "Obsolete" then shows that
        // only the listed import was stored.
        Assert.False(import.ImportCSfromXSL(Sheet("cs-old\tObsolete Unlisted", "A\tAlpha"), new List<string> { "Other" }));
        Assert.True(import.ImportCSfromXSL(Sheet("cs-old\tObsolete Listed", "A\tAlpha"), new List<string> { "Obsolete Listed" }));
        Assert.Equal(new[] { "Obsolete Listed" }, CodeSystemNames("Obsolete"));
    }

    [Fact]
    public void ObsoleteValueSetImportStoresOnlyListedIds()
    {
        // For value sets the list is matched against the id column instead, so "vs-other" rejects
        // "vs-old", and the browse right after shows nothing was stored.
        Assert.False(import.ImportVSfromXSL(Sheet("vs-old\tObsolete Set", "cs-1\tA"), new List<string> { "vs-other" }));
        Assert.Empty(ValueSetNames("Obsolete Set"));
        Assert.True(import.ImportVSfromXSL(Sheet("vs-old\tObsolete Set", "cs-1\tA"), new List<string> { "vs-old" }));
        Assert.Equal(new[] { "Obsolete Set" }, ValueSetNames("Obsolete Set"));
    }
#pragma warning restore CS0618

    [Fact]
    public void ImportsValueSetSheetSynchronouslyAndThroughBeginEnd()
    {
        var row = import.ImportVSfromXLSSimple(Sheet("vs-sync\tSync Set", "cs-1\tA", "cs-1\tB")).Tables[0].Rows[0];
        Assert.Equal(new object[] { "vs-sync", 2 }, row.ItemArray);

        var result = import.BeginImportVSfromXLSSimple(Sheet("vs-async\tAsync Set", "cs-1\tA"), null, null);
        row = import.EndImportVSfromXLSSimple(result).Tables[0].Rows[0];
        Assert.Equal(new object[] { "vs-async", 1 }, row.ItemArray);
    }

    [Fact]
    public void ImportsListedSourcesOfRrfFilesAsCodeSystems()
    {
        // Maps each source abbreviation to the OID that becomes the imported code system's id.
        var isoMap = Encoding.UTF8.GetBytes("RRFSAB|2.16.840.1.999.1\nOTHER|2.16.840.1.999.2\n");
        // Only rows whose source field is RRFSAB count, because the sheet below lists only that
        // source. The two C1 rows share code X1, so the import reports 2 concepts (X1 and X2), and
        // the export keeps "First name" but not the "Second name" row.
        var mrconso = Encoding.UTF8.GetBytes(
            "C1|ENG|P|L1|PF|S1|Y|A1||||RRFSAB|PT|X1|First name|0|N||\n" +
            "C1|ENG|S|L2|VO|S2|N|A2||||RRFSAB|SY|X1|Second name|0|N||\n" +
            "C2|ENG|P|L3|PF|S3|Y|A3||||OTHER|PT|Y1|Other source|0|N||\n" +
            "C3|ENG|P|L4|PF|S4|Y|A4||||RRFSAB|PT|X2|Third name|0|N||\n");
        // The other RRF inputs are passed empty. The expected results rest only on MRCONSO and the
        // OID map.
        var unread = new byte[0];

        var row = import.ImportRRFFiles(Sheet("RRFSAB"), unread, mrconso, unread, unread, unread, isoMap).Tables[0].Rows[0];
        Assert.Equal(new object[] { "2.16.840.1.999.1", 2 }, row.ItemArray);
        Assert.Equal(new[] { "RRFSAB" }, CodeSystemNames("RRF"));
        // The exported sheet uses the OID as id and the abbreviation as name, and must match byte
        // for byte, including the trailing newline.
        Assert.Equal(Sheet("2.16.840.1.999.1\tRRFSAB", "X1\tFirst name", "X2\tThird name"), export.EndExportCStoExcel(export.BeginExportCStoExcel("RRFSAB", null, null)));
    }

    [Fact]
    public void ExportsCodeSystemAsTheSheetItWasImportedFrom()
    {
        var sheet = Sheet("cs-export\tExported System", "A\tAlpha", "B\tBeta");
        import.ImportCSfromXSLSimple(sheet);
        // The export is looked up by name, not id, and must return the exact bytes that were
        // imported.
        Assert.Equal(sheet, export.EndExportCStoExcel(export.BeginExportCStoExcel("Exported System", null, null)));
    }

    [Fact]
    public void ExportsValueSetAsTheSheetItWasImportedFrom()
    {
        var sheet = Sheet("vs-export\tExported Set", "cs-1\tA", "cs-2\tB");
        import.ImportVSfromXLSSimple(sheet);
        Assert.Equal(sheet, export.EndExportVStoExcel(export.BeginExportVStoExcel("Exported Set", null, null)));
    }

    [Fact]
    public void ExportFaultOfAnUnknownNameReachesTheCallerFromEnd()
    {
        var result = export.BeginExportCStoExcel("No Such System", null, null);
        // The fault surfaces from End, not Begin. ThrowsAny also accepts subclasses such as a
        // typed FaultException.
        var fault = Assert.ThrowsAny<FaultException>(() => export.EndExportCStoExcel(result));
        Assert.Contains("No Such System", fault.Message);
    }

    [Fact]
    public void ListsCodeSystemsByMatchTextIgnoringCaseUpToTheSizeLimit()
    {
        import.ImportCSfromXSLSimple(Sheet("cs-list-1\tBrowse Alpha", "A\tAlpha"));
        import.ImportCSfromXSLSimple(Sheet("cs-list-2\tBROWSE Beta", "B\tBeta"));
        // Sorting removes any dependence on the order the service returns. Both names match
        // "browse" only when case is ignored.
        Assert.Equal(new[] { "Browse Alpha", "BROWSE Beta" }, CodeSystemNames("browse").OrderBy(n => n));
        Assert.Single(browser.getSupportedCodeSystems(Match("browse"), null, 0, 1));
    }

    [Fact]
    public void ListsValueSetsByMatchTextIgnoringCaseUpToTheSizeLimit()
    {
        import.ImportVSfromXLSSimple(Sheet("vs-list-1\tListed Set One", "cs-1\tA"));
        import.ImportVSfromXLSSimple(Sheet("vs-list-2\tLISTED SET Two", "cs-1\tB"));
        Assert.Equal(new[] { "Listed Set One", "LISTED SET Two" }, ValueSetNames("listed set").OrderBy(n => n));
        Assert.Single(browser.getSupportedValueSets(Match("listed set"), null, 0, 1));
    }

    [Fact]
    public void DeletesCodeSystemsSynchronouslyAndThroughBeginEnd()
    {
        import.ImportCSfromXSLSimple(Sheet("cs-del-1\tDeleted One", "A\tAlpha"));
        import.ImportCSfromXSLSimple(Sheet("cs-del-2\tDeleted Two", "A\tAlpha"));
        // Deletion takes ids (the first sheet column). The browse by name confirms the effect.
        var edit = new CTSEditProxy();

        edit.DeleteCodeSystem(new List<string> { "cs-del-1" });
        Assert.Equal(new[] { "Deleted Two" }, CodeSystemNames("Deleted"));
        edit.EndDeleteCodeSystem(edit.BeginDeleteCodeSystem(new List<string> { "cs-del-2" }, null, null));
        Assert.Empty(CodeSystemNames("Deleted"));
    }

    [Fact]
    public void DeletesValueSetsSynchronouslyAndThroughBeginEnd()
    {
        import.ImportVSfromXLSSimple(Sheet("vs-del-1\tDeleted Set One", "cs-1\tA"));
        import.ImportVSfromXLSSimple(Sheet("vs-del-2\tDeleted Set Two", "cs-1\tA"));
        var edit = new CTSValueSetProxy();

        // Only valueSet_id is filled in on the descriptor, and that is enough to select the set to
        // delete.
        edit.DeleteValueSet(new List<ValueSetDescriptor> { new ValueSetDescriptor { valueSet_id = "vs-del-1" } });
        Assert.Equal(new[] { "Deleted Set Two" }, ValueSetNames("Deleted Set"));
        edit.EndDeleteValueSet(edit.BeginDeleteValueSet(new List<ValueSetDescriptor> { new ValueSetDescriptor { valueSet_id = "vs-del-2" } }, null, null));
        Assert.Empty(ValueSetNames("Deleted Set"));
    }
}
