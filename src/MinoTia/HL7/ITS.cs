/*
 * HL7 data types as WCF data contracts; ST carries its text in value.
 */
using System.Runtime.Serialization;

namespace MinoTia.HL7.ITS
{
    /// <summary>
    /// HL7 character string.
    /// </summary>
    [DataContract]
    public class ST
    {
        [DataMember]
        public string value { get; set; }
    }

    [DataContract]
    public class BL
    {
    }

    [DataContract]
    public class CD
    {
    }

    [DataContract]
    public class UID
    {
    }
}
