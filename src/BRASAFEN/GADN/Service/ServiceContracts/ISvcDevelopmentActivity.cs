using System.Collections.Generic;
using System.ServiceModel;
using BRASAFEN.GADN.Service.DataContracts;
using BRASAFEN.GADN.Service.WcfServiceCommon;

namespace BRASAFEN.GADN.Service.ServiceContracts
{    
    /// <summary>
    /// Represents the WCF service to support the master template screens.
    /// </summary>
    [ServiceContract]
    public interface ISvcDevelopmentActivity
    {                
        /// <summary>
        /// Displys the records
        /// </summary>
        /// <param name="gridSize">Size of a grid.</param>
        /// <param name="totalRecordCount">Total numbers of records present</param>
        /// <returns>Returns a Ilist of BaseDC</returns>
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [OperationContract()]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> DisplayAll(int gridSize, ref int? totalRecordCount);

        /// <summary>
        /// Searches the record for the specified search criteria of name.
        /// </summary>
        /// <param name="name">Name as a search criteria.</param>
        /// <param name="gridSize">Size of the Grid</param>
        /// <param name="totalRecordCount">Total count of records</param>
        /// <returns>Returns a ilist of BaseDC type object.</returns>
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [OperationContract()]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> SearchByName(string name, int gridSize, ref int? totalRecordCount);

        /// <summary>
        /// Read the specified id.
        /// </summary>
        /// <param name="id">Id to read for a record.</param>
        /// <returns>Returns a ilist of BaseDC type object.</returns>
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [OperationContract()]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> Read(int id);

        /// <summary>
        /// Reads the specified start record no.
        /// </summary>
        /// <param name="startRecordNo">Start record no.</param>
        /// <param name="endRecordNo">End record no.</param>
        /// <param name="sortColName">Name of the sort col.</param>
        /// <param name="sortDirection">The sort direction.</param>
        /// <param name="searchString">The search string.</param>
        /// <returns>
        /// Returns a ilist of BaseDC type object.
        /// </returns>
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [OperationContract()]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> ReadByRange(int startRecordNo, int endRecordNo, string sortColName, string sortDirection, string searchString);

        /// <summary>
        /// Create the specified new record.
        /// </summary>
        /// <param name="bdc">The new record.</param>
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [OperationContract()]
        [FaultContract(typeof(WcfServiceFault))]
        int? Create(BaseDC bdc);

        /// <summary>
        /// Updates the specified updated record.
        /// </summary>
        /// <param name="bdc">The updated record.</param>
        /// <returns>Returns an int</returns>
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [OperationContract()]
        [FaultContract(typeof(WcfServiceFault))]
        int Update(BaseDC bdc);
    }
}
