/*
 * Base data contract that gives every derived contract audit fields, an ordering value and a CRUD
 * marker, and validates an instance against a validator passed in by the caller.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BRASAFEN.GADN.Service.DataContracts
{
    [DataContract]
    public class BaseDC : IValidatable<BaseDC>
    {
        /// <summary>
        /// Codes meant for UpdateState, which stores them as a plain int, so nothing here keeps it
        /// within 0–3.
        /// </summary>
        public enum CRUDState
        {
            nochange = 0,
            create = 1,
            update = 2,
            delete = 3
        }

        [DataMember]
        public int UpdateState { get; set; }

        [DataMember]
        public string ModifiedBy { get; set; }

        [DataMember]
        public DateTime ModifiedDate { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public string CreateUpdateSymbol { get; set; }

        [DataMember]
        public int Order { get; set; }

        /// <summary>
        /// Calls the validator twice, so brokenRules and the return value agree only if BrokenRules
        /// and IsValid agree; a null validator throws NullReferenceException.
        /// </summary>
        public bool Validate(IValidator<BaseDC> validator, out IEnumerable<string> brokenRules)
        {
            brokenRules = validator.BrokenRules(this);
            return validator.IsValid(this);
        }
    }
}
