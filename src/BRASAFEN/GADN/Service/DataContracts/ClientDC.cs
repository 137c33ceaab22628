using System.Runtime.Serialization;

namespace BRASAFEN.GADN.Service.DataContracts
{
    /// <summary>
    /// A client record, sent where the client contracts declare BaseDC.
    /// </summary>
    [DataContract]
    public class ClientDC : BaseDC
    {
    }
}
