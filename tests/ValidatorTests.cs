/*
 * Runs each of the three VPersistantEmpoyeeDC validators against a CommonDC with only its Name
 * set.
 */
using System.Collections.Generic;
using BRASAFEN.GADN.Service.DataContracts;
using Xunit;

public class ValidatorTests
{
    public static IEnumerable<object[]> Validators()
    {
        yield return new object[] { new OBDAVIO.MSFramework.Util.ValidateEntity.VPersistantEmpoyeeDC() };
        yield return new object[] { new BRASAFEN.GADN.Util.ValidateEntity.VPersistantEmpoyeeDC() };
        yield return new object[] { new Privibex.Util.ValidateEntity.VPersistantEmpoyeeDC() };
    }

    [Theory]
    [MemberData(nameof(Validators))]
    public void ValidateAcceptsAnEntityThatBreaksNoRule(IValidator<BaseDC> validator)
    {
        IEnumerable<string> brokenRules;
        // Validate must return true and report no broken rules through its out parameter.
        Assert.True(new CommonDC { Name = "Spain" }.Validate(validator, out brokenRules));
        Assert.Empty(brokenRules);
    }
}
