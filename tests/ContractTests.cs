/*
 * Checks that the WCF service contracts declare the known types and fault detail their operations
 * need, and that data contracts survive serialization when typed only as BaseDC. Contracts pairs
 * each service contract interface with the known-type set expected for its family. The theory
 * reads each contract through ContractDescription and checks every operation against that set.
 * RoundTrip serializes with one operation's known types only, so a subtype comes back intact only
 * if that operation lists it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using BRASAFEN.GADN.Service.DataContracts;
using BRASAFEN.GADN.Service.WcfServiceCommon;
using Xunit;

public class ContractTests
{
    /// <summary>
    /// Expected known types per contract family; a family's contracts share one array, so every
    /// operation in the family is held to the same list.
    /// </summary>
    static readonly Type[] Brasafen = { typeof(DevelopmentActivityDC), typeof(CommonDC) };
    static readonly Type[] Privibex = { typeof(EmployeeDC), typeof(ClientDC) };
    static readonly Type[] Obdavio = { typeof(EmployeeDC) };

    public static IEnumerable<object[]> Contracts()
    {
        yield return new object[] { typeof(BRASAFEN.GADN.Service.ServiceContracts.ISvcBase), Brasafen };
        yield return new object[] { typeof(BRASAFEN.GADN.Service.ServiceContracts.ISvcCommon), Brasafen };
        yield return new object[] { typeof(BRASAFEN.GADN.Service.ServiceContracts.ISvcDevelopmentActivity), Brasafen };
        yield return new object[] { typeof(Privibex.Service.ServiceContracts.ISvcBase), Privibex };
        yield return new object[] { typeof(Privibex.Service.ServiceContracts.ISvcClient), Privibex };
        yield return new object[] { typeof(Privibex.Service.ServiceContracts.ISvcEmployee), Privibex };
        yield return new object[] { typeof(OBDAVIO.MSFramework.Service.ServiceContracts.ISvcBase), Obdavio };
        yield return new object[] { typeof(OBDAVIO.MSFramework.Service.ServiceContracts.ISvcEmployee), Obdavio };
    }

    /// <summary>
    /// True when the type is the carried type itself or names it as a direct generic argument, e.g.
    /// List&lt;BaseDC&gt;; a deeper nesting such as List&lt;List&lt;BaseDC&gt;&gt; is not looked
    /// into.
    /// </summary>
    static bool Carries(Type type, Type carried)
    {
        return type == carried || (type.IsGenericType && type.GetGenericArguments().Contains(carried));
    }

    [Theory]
    [MemberData(nameof(Contracts))]
    public void ContractsListTheirKnownTypesAndFaults(Type contract, Type[] knownTypes)
    {
        ContractDescription description = ContractDescription.GetContract(contract);
        Assert.NotEmpty(description.Operations);
        foreach (OperationDescription operation in description.Operations)
        {
            var method = operation.SyncMethod;
            // Unwraps ref and out parameters to their element type so an out BaseDC still matches,
            // then adds the return type.
            var types = method.GetParameters().Select(p => p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType)
                .Concat(new[] { method.ReturnType });
            // Except yields the expected types the operation does not list, so an empty result
            // means none is missing; extra known types on the operation are allowed.
            if (types.Any(t => Carries(t, typeof(BaseDC)) || t == typeof(Hashtable)))
                Assert.Empty(knownTypes.Except(operation.KnownTypes));
            // Only a FaultContract declared on the method itself (inherit false) requires a
            // WcfServiceFault detail among the operation's faults.
            if (method.IsDefined(typeof(System.ServiceModel.FaultContractAttribute), false))
                Assert.Contains(operation.Faults, f => f.DetailType == typeof(WcfServiceFault));
        }
    }

    static BaseDC RoundTrip(Type contract, string operation, BaseDC value)
    {
        // Find returns the first operation with that name, or null if there is none, in which case
        // this line throws.
        var knownTypes = ContractDescription.GetContract(contract).Operations.Find(operation).KnownTypes;
        // The root type is BaseDC, so the subtype is written with its type name and can be read
        // back only if it is among the known types.
        var serializer = new DataContractSerializer(typeof(BaseDC), knownTypes);
        using (var stream = new MemoryStream())
        {
            serializer.WriteObject(stream, value);
            // Rewinds the stream; without it ReadObject would start at the end of the written
            // data.
            stream.Position = 0;
            BaseDC read = (BaseDC)serializer.ReadObject(stream);
            // Fails if the subtype did not survive the round trip, even when the data did.
            Assert.IsType(value.GetType(), read);
            return read;
        }
    }

    [Fact]
    public void DataContractsTravelAsBaseDC()
    {
        var activity = new DevelopmentActivityDC
        {
            DevelopmentActivityRecordID = 7, DevelopmentActivityName = "Coaching", UrlActual = "http://localhost/coaching",
            Type = "Course", IsHidden = true, CountryID = new List<int> { 4, 9 }, ModifiedBy = "ann", Order = 2
        };
        var readActivity = (DevelopmentActivityDC)RoundTrip(typeof(BRASAFEN.GADN.Service.ServiceContracts.ISvcDevelopmentActivity), "Create", activity);
        // The list is checked on its own below, because a List inside this array would be compared
        // by reference.
        Assert.Equal(new object[] { 7, "Coaching", "http://localhost/coaching", "Course", true, "ann", 2 },
            new object[] { readActivity.DevelopmentActivityRecordID, readActivity.DevelopmentActivityName, readActivity.UrlActual,
                readActivity.Type, readActivity.IsHidden, readActivity.ModifiedBy, readActivity.Order });
        Assert.Equal(new[] { 4, 9 }, readActivity.CountryID);

        var common = new CommonDC { ID = 3, Name = "Spain", GradeCode = "G1", ServiceGroupRecordID = 5 };
        var readCommon = (CommonDC)RoundTrip(typeof(BRASAFEN.GADN.Service.ServiceContracts.ISvcCommon), "ReadAllCountry", common);
        Assert.Equal(new object[] { 3, "Spain", "G1", 5 },
            new object[] { readCommon.ID, readCommon.Name, readCommon.GradeCode, readCommon.ServiceGroupRecordID });

        var created = new DateTime(2020, 5, 1, 0, 0, 0, DateTimeKind.Utc);
        // The expected UpdateState of 1 is the int value of CRUDState.create.
        var employee = new EmployeeDC { CreatedBy = "bob", CreatedDate = created, UpdateState = (int)BaseDC.CRUDState.create };
        var readEmployee = RoundTrip(typeof(Privibex.Service.ServiceContracts.ISvcEmployee), "Update", employee);
        Assert.Equal(new object[] { "bob", created, 1 }, new object[] { readEmployee.CreatedBy, readEmployee.CreatedDate, readEmployee.UpdateState });

        var client = new ClientDC { CreateUpdateSymbol = "*", ModifiedDate = created };
        var readClient = RoundTrip(typeof(Privibex.Service.ServiceContracts.ISvcClient), "Create", client);
        Assert.Equal(new object[] { "*", created }, new object[] { readClient.CreateUpdateSymbol, readClient.ModifiedDate });
    }
}
