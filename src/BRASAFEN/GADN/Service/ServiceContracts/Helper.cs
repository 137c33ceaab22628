/*
 * Gives WCF the data contract types that the ServiceKnownType attributes on the service contracts
 * point to, so those types can appear in their messages.
 */
using System;
using System.Collections.Generic;
using BRASAFEN.GADN.Service.DataContracts;

namespace BRASAFEN.GADN.Service.ServiceContracts
{
    internal static class Helper
    {
        /// <summary>
        /// The provider argument is not read, so every contract and operation that points here gets
        /// the same two types, in a new list each call.
        /// </summary>
        public static IEnumerable<Type> GetKnownTypes(System.Reflection.ICustomAttributeProvider provider)
        {
            List<Type> knownTypes = new List<Type>();
            knownTypes.Add(typeof(DevelopmentActivityDC));
            knownTypes.Add(typeof(CommonDC));
            return knownTypes;
        }
    }
}
