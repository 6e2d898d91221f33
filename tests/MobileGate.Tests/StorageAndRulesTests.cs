using MobileGate.DB;
using MobileGate.Validation;
using System;
using System.IO;
using Xunit;
using static MobileGate.Models.EnumTypes;

namespace MobileGate.Tests
{
    /// <summary>The settings store and the input rules, on their own (no app, no server).</summary>
    public class StorageAndRulesTests
    {
        [Fact]
        public void SettingsSurviveANewInstanceOnTheSameFile()
        {
            var file = Path.Combine(Path.GetTempPath(), "mobilegate-storage-" + Guid.NewGuid().ToString("N") + ".db3");
            var database = new LocalDatabase(file);
            Assert.Null(database.GetUserSetting());

            database.UpdateServer("127.0.0.1");
            // A later change keeps the earlier ones.
            database.UpdatePrintBarcodeType(PrintBarcodeType.QrCode);

            var stored = new LocalDatabase(file).GetUserSetting();
            Assert.Equal("127.0.0.1", stored.ServerIP);
            Assert.Equal(PrintBarcodeType.QrCode, stored.PrintBarcodeType);
        }

        [Theory]
        [InlineData(typeof(IsString), " ", "Berger")]
        [InlineData(typeof(CanBeIpAddress), "127.0..1", "127.0.")]
        [InlineData(typeof(IsIpAddress), "127.0.0", "127.0.0.1")]
        public void EachRuleFailsAndPasses(Type rule, string failing, string passing)
        {
            var value = new ValidatableObject<string>();
            value.Validations.Add((IValidationRule<string>)Activator.CreateInstance(rule));
            value.Validations[0].ValidationMessage = "wrong";

            value.Value = failing;
            Assert.False(value.IsValid);
            Assert.Equal("wrong", value.ErrorMessage);

            value.Value = passing;
            Assert.True(value.IsValid);
            Assert.Equal("", value.ErrorMessage);
        }
    }
}
