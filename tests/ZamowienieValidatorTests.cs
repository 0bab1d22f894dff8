/*
 * Tests the FluentValidation ZamowienieValidator directly, comparing only the names of the failing
 * properties and not their messages, so wording and culture do not affect the result.
 */
using System;
using System.Linq;
using FluentValidationExample;
using Xunit;

namespace Tests
{
    public class ZamowienieValidatorTests
    {
        static Zamowienie Valid() => new Zamowienie
        {
            Numer = "ABC123",
            Odbiorca = "Adam Testowy",
            AdresDostawy = "ul. Długa 10, Kraków",
            Email = "adam@example.com",
            DataZlozenia = new DateTime(2026, 1, 1),
            DataWyslania = new DateTime(2026, 1, 2),
            DataDostarczenia = new DateTime(2026, 1, 3)
        };

        /// <summary>
        /// Assert.Equal compares these arrays element by element, so the tests also fix the order
        /// in which the validator reports failing properties.
        /// </summary>
        static string[] Failed(Zamowienie zamowienie) =>
            new ZamowienieValidator().Validate(zamowienie).Errors.Select(e => e.PropertyName).ToArray();

        [Fact]
        public void ValidOrderHasNoErrors()
        {
            Assert.Empty(Failed(Valid()));
        }

        [Fact]
        public void DateRulesAreStrictAndReportTogether()
        {
            var sameInstant = Valid();
            sameInstant.DataWyslania = sameInstant.DataZlozenia;
            // Equal placing and shipping dates still fail DataZlozenia, so that rule is strict:
            // placing must come before shipping.
            Assert.Equal(new[] { "DataZlozenia" }, Failed(sameInstant));

            var backwards = Valid();
            backwards.DataWyslania = backwards.DataZlozenia.AddDays(-1);
            // Shipping one day before placing and delivery one day before shipping break both
            // pairs, and one validation reports both failures.
            backwards.DataDostarczenia = backwards.DataWyslania.AddDays(-1);
            Assert.Equal(new[] { "DataZlozenia", "DataWyslania" }, Failed(backwards));
        }

        [Fact]
        public void WhitespaceOnlyAddressFailsNotEmpty()
        {
            var zamowienie = Valid();
            // Twelve spaces are within the length limits, so only NotEmpty can fail.
            zamowienie.AdresDostawy = "            ";
            // Only AdresDostawy fails, so NotEmpty treats a string of spaces as empty.
            Assert.Equal(new[] { "AdresDostawy" }, Failed(zamowienie));
        }
    }
}
