using System.Collections.Generic;
using System.ServiceModel;
using BRASAFEN.GADN.Service.DataContracts;
using BRASAFEN.GADN.Service.WcfServiceCommon;

namespace BRASAFEN.GADN.Service.ServiceContracts
{
    /// <summary>
    /// Represents ISvcCommon interface that provides all the operations related to the read of all the Common Codes
    /// present in the system.
    /// </summary>
    [ServiceContract]
    public interface ISvcCommon
    {
        /// <summary>
        /// Method to get detail of all countries.
        /// </summary>
        /// <returns>Returns detail of all countries.</returns>
        [OperationContract()]
        [FaultContract(typeof(WcfServiceFault))]        
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        IList<BaseDC> ReadAllCountry();

        /// <summary>
        /// Method to get detail of all service group.
        /// </summary>
        /// <returns>Returns detail of all service group.</returns>
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> ReadAllServiceGroup();

        /// <summary>
        /// Method to get detail of all grade.
        /// </summary>
        /// <returns>Returns detail of all grade</returns>
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> ReadAllGrade();

        /// <summary>
        /// Method to get detail of all Competency Classification type.
        /// </summary>
        /// <returns>Returns detail of Competency classification type.</returns>
        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        IList<BaseDC> ReadAllCompetencyClassificationType();
    }
}
