/*
 * Judges an entity as valid and lists messages for the rules it breaks.
 */
using System.Collections.Generic;

namespace BRASAFEN.GADN.Service.DataContracts
{
    public interface IValidator<T>
    {
        bool IsValid(T entity);

        IEnumerable<string> BrokenRules(T entity);
    }
}
