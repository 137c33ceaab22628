/*
 * Validator for BaseDC entities that checks no rules, so every entity passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRASAFEN.GADN.Service.DataContracts;

namespace OBDAVIO.MSFramework.Util.ValidateEntity
{
    public class VPersistantEmpoyeeDC : IValidator<BaseDC>
    {
        public bool IsValid(BaseDC entity)
        {
            return BrokenRules(entity).Count() == 0;
        }

        public IEnumerable<string> BrokenRules(BaseDC entity)
        {
            // Returns empty even for a null entity, so IsValid yields true.
            return Enumerable.Empty<string>();
        }
    }
}
