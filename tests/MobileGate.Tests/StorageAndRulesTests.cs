/*
 * Tests each string rule alone: one rule, created by reflection, must give invalid with its
 * message on the failing input, then valid with an empty message on the passing one.
 */
using MobileGate.Validation;
using System;
using Xunit;

namespace MobileGate.Tests
{
    /// <summary>The input rules, on their own (no app, no server).</summary>
    public class StorageAndRulesTests
    {
        [Theory]
        [InlineData(typeof(IsString), " ", "Berger")]
        [InlineData(typeof(CanBeIpAddress), "127.0..1", "127.0.")]
        [InlineData(typeof(IsIpAddress), "127.0.0", "127.0.0.1")]
        public void EachRuleFailsAndPasses(Type rule, string failing, string passing)
        {
            var value = new ValidatableObject<string>();
            // The cast needs every listed rule type to have a parameterless constructor and
            // implement IValidationRule<string>.
            value.Validations.Add((IValidationRule<string>)Activator.CreateInstance(rule));
            value.Validations[0].ValidationMessage = "wrong";

            value.Value = failing;
            Assert.False(value.IsValid);
            Assert.Equal("wrong", value.ErrorMessage);

            // Reusing the same object shows the earlier error message gets cleared.
            value.Value = passing;
            Assert.True(value.IsValid);
            Assert.Equal("", value.ErrorMessage);
        }
    }
}
