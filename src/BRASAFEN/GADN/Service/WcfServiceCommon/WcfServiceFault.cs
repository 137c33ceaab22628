using System.Runtime.Serialization;

namespace BRASAFEN.GADN.Service.WcfServiceCommon
{
    /// <summary>
    /// The fault detail that the service contracts declare in their FaultContract.
    /// </summary>
    [DataContract]
    public class WcfServiceFault
    {
    }
}
