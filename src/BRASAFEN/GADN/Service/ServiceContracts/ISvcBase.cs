using System.Collections;
using System.ServiceModel;
using BRASAFEN.GADN.Service.DataContracts;
using BRASAFEN.GADN.Service.WcfServiceCommon;

namespace BRASAFEN.GADN.Service.ServiceContracts
{
    /// <summary>
    /// ISvcBase interface provides methods to read and reference the BusinessEntity interfaces.
    /// A method to get the collection of the available BusinessEntity interfaces has been provided in this interface.
    /// </summary>
    [ServiceKnownType("GetKnownTypes", typeof(Helper))]
    [ServiceContract]
    public interface ISvcBase
    {
        /// <summary>
        /// Gets the Items Hashtable that contains the available business entity interfaces in the Service.
        /// </summary>
        /// <returns>Returns a hashtable containing different business entities</returns>
        [OperationContract]
        Hashtable GetItems();
    }
}
