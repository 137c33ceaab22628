/*
 * Declares the WCF contracts for an employee service: a base contract returning an untyped
 * Hashtable, and an employee contract with paged listing, name search, ranged reads, create and
 * update, each able to return a WcfServiceFault. Known types come from Helper, so EmployeeDC
 * objects can be serialized where operations declare a more general type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using BRASAFEN.GADN.Service.WcfServiceCommon;
using BRASAFEN.GADN.Service.DataContracts;

namespace OBDAVIO.MSFramework.Service.ServiceContracts
{
    internal static class Helper
    {
        /// <summary>
        /// Ignores the provider and builds a fresh one-item list on each call; any other data
        /// contract that must cross the wire in these operations has to be added here.
        /// </summary>
        public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider)
        {
            List<Type> lstKnownTypes = new List<Type>();
            lstKnownTypes.Add(typeof(EmployeeDC));

            return lstKnownTypes;
        }
    }

    /// <summary>
    /// WCF finds the known-type method by its string name on Helper, so renaming GetKnownTypes
    /// breaks the service description when it is built.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType("GetKnownTypes", typeof(Helper))]
    public interface ISvcBase
    {
        //Hashtable is an untyped collection - this allows serialization for non-Typed Datacontracts.
        [OperationContract]
        Hashtable GetItems();
    }

    [ServiceContract]
    public interface ISvcEmployee
    {
        /// <summary>
        /// Because totalRecordCount is passed by ref, WCF carries the nullable value in both the
        /// request and the reply.
        /// </summary>
        [OperationContract(Name = "DisplayAll")]
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> DisplayAll(int gridSize, ref int? totalRecordCount);

        [OperationContract(Name = "SearchByName")]
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> SearchByName(string name, int gridSize, ref int? totalRecordCount);

        [OperationContract(Name = "Read")]
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> Read(int id);

        [OperationContract(Name = "ReadByRange")]
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [FaultContract(typeof(WcfServiceFault))]
        IList<BaseDC> ReadByRange(int startRecordNo, int endRecordNo, string sortColName, string sortDirection, string searchString);

        [OperationContract(Name = "Create")]
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [FaultContract(typeof(WcfServiceFault))]
        int? Create(BaseDC bdc);

        [OperationContract(Name = "Update")]
        [ServiceKnownType("GetKnownTypes", typeof(Helper))]
        [FaultContract(typeof(WcfServiceFault))]
        int Update(BaseDC bdc);
    }
}
