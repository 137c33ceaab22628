using System.Runtime.Serialization;

namespace BRASAFEN.GADN.Service.DataContracts
{
    /// <summary>
    /// An employee record, sent where the employee contracts declare BaseDC.
    /// </summary>
    [DataContract]
    public class EmployeeDC : BaseDC
    {
    }
}
