/*
 * Defines a WCF contract whose operations list, search by name, read by id or by record range,
 * create and update BaseDC objects. Each operation resolves extra types through
 * Helper.GetKnownTypes, so EmployeeDC and ClientDC instances can be sent where BaseDC is declared,
 * and each declares WcfServiceFault as the detail type of the faults it may return.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BRASAFEN.GADN.Service.DataContracts;
using BRASAFEN.GADN.Service.WcfServiceCommon;



namespace Privibex.Service.ServiceContracts
{
   [ServiceContract]
   public interface ISvcClient
   {
      [OperationContract]
      [ServiceKnownType("GetKnownTypes", typeof(Helper))]
      [FaultContract(typeof(WcfServiceFault))]
      IList<BaseDC> DisplayAll(int gridSize, ref Nullable<Int32> totalRecordCount);

      [OperationContract]
      [ServiceKnownType("GetKnownTypes", typeof(Helper))]
      [FaultContract(typeof(WcfServiceFault))]
      IList<BaseDC> SearchByName(String name, int gridSize, ref Nullable<Int32> totalRecordCount);

      [OperationContract]
      [ServiceKnownType("GetKnownTypes", typeof(Helper))]
      [FaultContract(typeof(WcfServiceFault))]
      IList<BaseDC> Read(Int32 id);

      [OperationContract]
      [ServiceKnownType("GetKnownTypes", typeof(Helper))]
      [FaultContract(typeof(WcfServiceFault))]
      IList<BaseDC> ReadByRange(Int32 startRecordNo, Int32 endRecordNo, String sortColName, String sortDirection, String searchString);

      [OperationContract]
      [ServiceKnownType("GetKnownTypes", typeof(Helper))]
      [FaultContract(typeof(WcfServiceFault))]
      Nullable<Int32> Create(BaseDC bdc);

      [OperationContract]
      [ServiceKnownType("GetKnownTypes", typeof(Helper))]
      [FaultContract(typeof(WcfServiceFault))]
      Int32 Update(BaseDC bdc);
   }


}
