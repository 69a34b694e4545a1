// Stand-in for the EVS terminology services, which cannot be had here: one console program that
// hosts every endpoint the proxies call on 127.0.0.1 (base address in App.config) over one
// in-memory store. Spreadsheets travel as tab-separated UTF-8 text, one row a line; export writes
// what import reads. It is no terminology server.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using MinoTia.EVS.CTSVAPI;
using MinoTia.HL7.ITS;
using CodeSystemDescriptor = MinoTia.EVS.CTSMAPI.CodeSystemDescriptor;
using ValueSetDescriptor = MinoTia.EVS.CTSMAPI.ValueSetDescriptor;

namespace EvsStandIn
{
    /// <summary>
    /// A code system (first row id, name; then code, designation), a value set (id, name; then
    /// code system id, code) or a map (name, from code system id, to code system id; then from
    /// code, to code, quality).
    /// </summary>
    class Entry
    {
        public string[] Head;
        public List<string[]> Rows = new List<string[]>();
    }

    // Mono's WCF sends an untyped FaultException to the client as an internal error; with exception
    // detail included, the client gets a FaultException carrying the fault's plain message.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class EvsService : ICTSImport, ICTSExport, BrowserOperations, CodeMappingOperations, ICTSEditVocabulary, IMessageEdit, ICTSMapping
    {
        static readonly KeyValueConfigurationCollection Settings =
            ConfigurationManager.OpenExeConfiguration(typeof(EvsService).Assembly.Location).AppSettings.Settings;

        readonly List<Entry> codeSystems = new List<Entry>(), valueSets = new List<Entry>(), maps = new List<Entry>();

        /// <summary>
        /// Opens the stand-in on the base address in its App.config, one endpoint per contract.
        /// </summary>
        public static ServiceHost Open()
        {
            // Mono's WCF keeps a pool thread waiting on each endpoint's listener; with the pool's
            // small default minimum, the first calls wait seconds for it to grow.
            System.Threading.ThreadPool.SetMinThreads(32, 32);
            var host = new ServiceHost(new EvsService(), new Uri(Settings["baseAddress"].Value));
            // Each endpoint has a binding of its own and an address that starts no other: under Mono,
            // endpoints that share either lose each other's requests.
            host.AddServiceEndpoint(typeof(ICTSImport), new BasicHttpBinding(), "CTSImport");
            host.AddServiceEndpoint(typeof(ICTSExport), new BasicHttpBinding(), "CTSExport");
            host.AddServiceEndpoint(typeof(BrowserOperations), new BasicHttpBinding(), "MessageBrowser");
            host.AddServiceEndpoint(typeof(CodeMappingOperations), new BasicHttpBinding(), "CTSMapping");
            host.AddServiceEndpoint(typeof(ICTSEditVocabulary), new BasicHttpBinding(), "CTSEdit");
            host.AddServiceEndpoint(typeof(ICTSMapping), new BasicHttpBinding(), "MappingEdit");
            host.AddServiceEndpoint(typeof(IMessageEdit), new BasicHttpBinding(), "MessageEdit");
            host.Open();
            return host;
        }

        static void Main()
        {
            var host = Open();
            Console.WriteLine("EVS stand-in listening on {0}; press Enter to stop.", host.BaseAddresses[0]);
            Console.ReadLine();
            host.Close();
        }

        static string Text(byte[] file)
        {
            return new StreamReader(new MemoryStream(file)).ReadToEnd();
        }

        static IEnumerable<string> Lines(string text)
        {
            return text.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0);
        }

        static Entry Read(string sheet, int headFields)
        {
            var rows = Lines(sheet).Select(l => l.Split('\t')).ToList();
            if (rows.Count == 0 || rows[0].Length < headFields)
                throw new FaultException(String.Format("The first row must hold {0} tab-separated fields.", headFields));
            return new Entry { Head = rows[0], Rows = rows.Skip(1).ToList() };
        }

        /// <summary>
        /// Stores the entry in place of any of the same id or name (field nameIndex of its first row).
        /// </summary>
        static void Store(List<Entry> list, Entry entry, int nameIndex)
        {
            list.RemoveAll(e => e.Head[0] == entry.Head[0] || e.Head[nameIndex] == entry.Head[nameIndex]);
            list.Add(entry);
        }

        static DataSet Imported(IEnumerable<Entry> entries)
        {
            var table = new DataTable("Imported");
            table.Columns.Add("entry");
            table.Columns.Add("rows", typeof(int));
            foreach (var e in entries)
                table.Rows.Add(e.Head[0], e.Rows.Count);
            var result = new DataSet("Import");
            result.Tables.Add(table);
            return result;
        }

        static DataSet Import(List<Entry> list, string sheet, int headFields, int nameIndex)
        {
            var entry = Read(sheet, headFields);
            Store(list, entry, nameIndex);
            return Imported(new[] { entry });
        }

        /// <summary>
        /// The obsolete imports: stores the entry only when field keyIndex of its first row is listed.
        /// </summary>
        static bool ImportIfListed(List<Entry> list, byte[] sheet, int keyIndex, List<string> listed)
        {
            var entry = Read(Text(sheet), 2);
            if (!listed.Contains(entry.Head[keyIndex]))
                return false;
            Store(list, entry, 1);
            return true;
        }

        static Entry Find(List<Entry> list, string key, int keyIndex, string kind)
        {
            return list.FirstOrDefault(e => e.Head[keyIndex] == key)
                ?? throw new FaultException(String.Format("Unknown {0} '{1}'.", kind, key));
        }

        static byte[] Export(Entry entry)
        {
            var lines = new[] { entry.Head }.Concat(entry.Rows).Select(r => String.Join("\t", r) + "\n");
            return Encoding.UTF8.GetBytes(String.Concat(lines));
        }

        static IEnumerable<Entry> Browse(List<Entry> list, ST matchText, int sizeLimit)
        {
            var text = matchText?.value ?? "";
            var found = list.Where(e => e.Head[1].IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            return sizeLimit > 0 ? found.Take(sizeLimit) : found;
        }

        static void Delete(List<Entry> list, ICollection<string> keys, int keyIndex, string kind)
        {
            foreach (var key in keys)
                Find(list, key, keyIndex, kind);
            list.RemoveAll(e => keys.Contains(e.Head[keyIndex]));
        }

        public DataSet ImportCSfromXSLSimple(byte[] buffer)
        {
            return Import(codeSystems, Text(buffer), 2, 1);
        }

        public bool ImportCSfromXSL(byte[] xslCSFile, List<string> codingSchemeNames)
        {
            return ImportIfListed(codeSystems, xslCSFile, 1, codingSchemeNames);
        }

        public DataSet ImportVSfromXLSSimple(byte[] buffer)
        {
            return Import(valueSets, Text(buffer), 2, 1);
        }

        public bool ImportVSfromXSL(byte[] buffer, List<string> vsIDsList)
        {
            return ImportIfListed(valueSets, buffer, 0, vsIDsList);
        }

        public DataSet ImportCodeMappingSimple(Stream inMapping)
        {
            return Import(maps, new StreamReader(inMapping).ReadToEnd(), 3, 0);
        }

        /// <summary>
        /// Stores one code system per SAB listed in the coding scheme file, its id the SAB's OID
        /// from the SAB-ISO map, its codes and first designations from MRCONSO.RRF (SAB field 12,
        /// CODE 14, STR 15). The other files are taken and not read.
        /// </summary>
        public DataSet ImportRRFFiles(byte[] flatfileCodingScheme, byte[] flatFileMRSABFile, byte[] flatFileMRCONSOFile, byte[] flatFileMRDOCFile, byte[] flatFileMRRELFile, byte[] flatFileMRHIERFile, byte[] flatFileUMLS_SAB_ISO_MapFile)
        {
            var oids = new Dictionary<string, string>();
            foreach (var f in Lines(Text(flatFileUMLS_SAB_ISO_MapFile)).Select(l => l.Split('|')).Where(f => f.Length >= 2))
                oids[f[0]] = f[1];
            var entries = new Dictionary<string, Entry>();
            foreach (var sab in Lines(Text(flatfileCodingScheme)).Select(l => l.Trim()).Where(s => s.Length > 0))
            {
                if (!oids.ContainsKey(sab))
                    throw new FaultException(String.Format("No OID for SAB '{0}' in the SAB-ISO map.", sab));
                entries[sab] = new Entry { Head = new[] { oids[sab], sab } };
            }
            foreach (var f in Lines(Text(flatFileMRCONSOFile)).Select(l => l.Split('|')).Where(f => f.Length >= 15))
            {
                if (entries.TryGetValue(f[11], out var entry) && !entry.Rows.Any(r => r[0] == f[13]))
                    entry.Rows.Add(new[] { f[13], f[14] });
            }
            foreach (var entry in entries.Values)
                Store(codeSystems, entry, 1);
            return Imported(entries.Values);
        }

        public byte[] ExportCStoExcel(string codingSchemeName)
        {
            return Export(Find(codeSystems, codingSchemeName, 1, "code system"));
        }

        public byte[] ExportVStoExcel(string valueSetName)
        {
            return Export(Find(valueSets, valueSetName, 1, "value set"));
        }

        public byte[] ExportCMtoExcel(string mapName)
        {
            return Export(Find(maps, mapName, 0, "map"));
        }

        public CodeSystemDescriptor[] getSupportedCodeSystems(ST in0, ST in1, int in2, int in3)
        {
            return Browse(codeSystems, in0, in3).Select(e => new CodeSystemDescriptor { codeSystem_id = e.Head[0], codeSystem_name = e.Head[1] }).ToArray();
        }

        public ValueSetDescriptor[] getSupportedValueSets(ST in0, ST in1, int in2, int in3)
        {
            return Browse(valueSets, in0, in3).Select(e => new ValueSetDescriptor { valueSet_id = e.Head[0], valueSet_name = e.Head[1] }).ToArray();
        }

        public CTSVersionId getCTSVersion()
        {
            var version = Version.Parse(Settings["ctsVersion"].Value);
            return new CTSVersionId { major = version.Major, minor = version.Minor };
        }

        public string getServiceDescription()
        {
            return Settings["serviceDescription"].Value;
        }

        public string getServiceName()
        {
            return Settings["serviceName"].Value;
        }

        public string getServiceVersion()
        {
            return Settings["serviceVersion"].Value;
        }

        public CodeMap[] getSupportedMaps()
        {
            return maps.Select(m => new CodeMap { map_name = m.Head[0], fromCodeSystem_id = m.Head[1], toCodeSystem_id = m.Head[2] }).ToArray();
        }

        public MappedConceptCode mapConceptCode(ConceptId fromConcept_id, string toCodeSystem_id, string map_name)
        {
            var map = Find(maps, map_name, 0, "map");
            if (map.Head[1] != fromConcept_id.codeSystem_id || map.Head[2] != toCodeSystem_id)
                throw new FaultException(String.Format("Map '{0}' maps {1} to {2}.", map_name, map.Head[1], map.Head[2]));
            var row = map.Rows.FirstOrDefault(r => r[0] == fromConcept_id.concept_code)
                ?? throw new FaultException(String.Format("Code '{0}' is not mapped by '{1}'.", fromConcept_id.concept_code, map_name));
            return new MappedConceptCode { mappedConcept_code = row[1], mapQuality = row[2] };
        }

        public ListOfMapEntry getMapEntries(string mapName)
        {
            var map = Find(maps, mapName, 0, "map");
            return new ListOfMapEntry { entries = map.Rows.Select(r => new MapEntry { fromConcept_code = r[0], toConcept_code = r[1], mapQuality = r[2] }).ToList() };
        }

        public void DeleteCodeSystem(List<string> codeSystemID)
        {
            Delete(codeSystems, codeSystemID, 0, "code system");
        }

        public void DeleteValueSet(List<ValueSetDescriptor> valueSetID)
        {
            Delete(valueSets, valueSetID.Select(v => v.valueSet_id).ToList(), 0, "value set");
        }

        public void DeleteMap(string mapName, bool cascade)
        {
            var map = Find(maps, mapName, 0, "map");
            if (!cascade && map.Rows.Count > 0)
                throw new FaultException(String.Format("Map '{0}' still has {1} entries; delete it with cascade.", mapName, map.Rows.Count));
            maps.Remove(map);
        }
    }
}
