/*
 * Validates BaseDC entities against no rules: BrokenRules yields an empty sequence, so IsValid is
 * true for every entity, even null, since the entity is never read.
 */
using BRASAFEN.GADN.Service.DataContracts;
using System.Collections.Generic;
using System.Linq;
using System;

namespace BRASAFEN.GADN.Util.ValidateEntity
{

    public class VPersistantEmpoyeeDC : IValidator<BaseDC>
    {
        #region IValidator<BaseDC> Members

        public bool IsValid(BaseDC entity)
        {
            // Validity comes from BrokenRules, so adding rules there changes this result too.
            return BrokenRules(entity).Count() == 0;
        }

        public IEnumerable<string> BrokenRules(BaseDC entity)
        {
            // No rules defined, so every entity passes.
            return Enumerable.Empty<string>();
        }
        #endregion
    }
}
