// The library's example: imports the code system sheet named on the command line, lists the
// supported code systems and prints the export of the one it imported.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CTSImportProxy;
using MinoTia.HL7.ITS;

static class Program
{
    static void Main(string[] args)
    {
        DataSet imported = new CTSImportProxy.CTSImportProxy().ImportCSfromXSLSimple(File.ReadAllBytes(args[0]));
        DataRow row = imported.Tables[0].Rows[0];
        Console.WriteLine("Imported {0} with {1} codes.", row[0], row[1]);

        Console.WriteLine("Supported code systems:");
        var codeSystems = new MessageBrowserProxy().getSupportedCodeSystems(new ST { value = "" }, null, 0, 0);
        foreach (var codeSystem in codeSystems)
            Console.WriteLine("  {0}  {1}", codeSystem.codeSystem_id, codeSystem.codeSystem_name);

        string name = codeSystems.First(c => c.codeSystem_id == (string)row[0]).codeSystem_name;
        var export = new CTSExportProxy();
        byte[] sheet = export.EndExportCStoExcel(export.BeginExportCStoExcel(name, null, null));
        Console.WriteLine("Export of {0}:", name);
        Console.Write(Encoding.UTF8.GetString(sheet));
    }
}
