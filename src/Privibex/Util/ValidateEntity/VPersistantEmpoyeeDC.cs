/*
 * Validates BaseDC entities without checking any rule, so every entity, null included, passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRASAFEN.GADN.Service.DataContracts;

namespace Privibex.Util.ValidateEntity
{
    public class VPersistantEmpoyeeDC : IValidator<BaseDC>
    {

        #region IValidator<BaseDC> Members

        public bool IsValid(BaseDC entity)
        {
            // Validity is derived from BrokenRules: an entity is valid exactly when that list is
            // empty.
            return BrokenRules(entity).Count() == 0;
        }

        public IEnumerable<string> BrokenRules(BaseDC entity)
        {
            return Enumerable.Empty<string>();
        }

        #endregion
    }
}
