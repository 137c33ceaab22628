/*
 * Lets an object check itself against an external validator, returning validity and broken-rule
 * messages.
 */
using System.Collections.Generic;

namespace BRASAFEN.GADN.Service.DataContracts
{
    public interface IValidatable<T>
    {
        bool Validate(IValidator<T> validator, out IEnumerable<string> brokenRules);
    }
}
