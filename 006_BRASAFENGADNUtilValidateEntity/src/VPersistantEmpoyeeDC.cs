using BRASAFEN.GADN.Service.DataContracts;
using System.Collections.Generic;
using System.Linq;
using System;

namespace BRASAFEN.GADN.Util.ValidateEntity
{

    /// <summary>
    /// Validates employee data contracts through the IValidator&lt;BaseDC&gt; interface.
    /// </summary>
    public class VPersistantEmpoyeeDC : IValidator<BaseDC>
    {
        #region IValidator<BaseDC> Members

        public bool IsValid(BaseDC entity)
        {
            return (BrokenRules(entity).Count() > 0) ? true : false;
        }

        public IEnumerable<string> BrokenRules(BaseDC entity)
        {
            // Returns null, not an empty sequence, so callers must check for null before
            // enumerating.
            return null;
        }
        #endregion
    }
}
