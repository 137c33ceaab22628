/*
 * Declares a WCF contract returning a Hashtable, plus a resolver that names EmployeeDC and
 * ClientDC as extra serializable types for this contract and the other service contracts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;

namespace Privibex.Service.ServiceContracts
{
   internal static class Helper
   {
      public static IEnumerable<Type> GetKnownTypes(System.Reflection.ICustomAttributeProvider provider)
      {
         // A new list is built on each call.
         List<Type> list = new List<Type>();
         list.Add(typeof(BRASAFEN.GADN.Service.DataContracts.EmployeeDC));
         list.Add(typeof(BRASAFEN.GADN.Service.DataContracts.ClientDC));
         return list;
      }
   }

   [ServiceKnownType("GetKnownTypes", typeof(Helper))]
   [ServiceContract]
   public interface ISvcBase
   {
      [OperationContract]
      Hashtable GetItems();
   }
}
