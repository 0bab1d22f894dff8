/*
 * Checks the attribute and self-validation rules of the ValidationInCode order through the
 * ValidationFactory stub. Valid builds an order that passes every rule, and each test breaks one
 * field of a fresh copy and compares the reported messages in order.
 */
using System;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using ValidationInCode;
using Xunit;

namespace Tests
{
    public class ValidationInCodeTests
    {
        static Zamowienie Valid() => new Zamowienie
        {
            Numer = "ABC123",
            Odbiorca = "Adam Testowy",
            AdresDostawy = "ul. Długa 10",
            DataZlozenia = new DateTime(2026, 1, 1),
            DataWyslania = new DateTime(2026, 1, 2),
            DataDostarczenia = new DateTime(2026, 1, 3)
        };

        /// <summary>
        /// A new validator is built on each call, so the reflection over Zamowienie's attributes
        /// and [SelfValidation] methods runs again every time.
        /// </summary>
        static ValidationResults Validate(Zamowienie zamowienie) =>
            ValidationFactory.CreateValidator<Zamowienie>().Validate(zamowienie);

        [Fact]
        public void ValidOrderIsValid()
        {
            Assert.True(Validate(Valid()).IsValid);
        }

        [Fact]
        public void SelfValidationComparesEachDatePair()
        {
            var sameDay = Valid();
            // Equal placing and shipping dates pass, so the placing-before-shipping check lets
            // equality through.
            sameDay.DataWyslania = sameDay.DataZlozenia;
            Assert.True(Validate(sameDay).IsValid);

            var lateShipping = Valid();
            // Shipping one day after delivery breaks only the shipping-delivery pair, giving
            // exactly one message.
            lateShipping.DataWyslania = lateShipping.DataDostarczenia.AddDays(1);
            Assert.Equal(new[] { "Data wysłania nie może być późniejsza niż data dostarczenia." },
                Validate(lateShipping).Select(r => r.Message));
        }

        [Fact]
        public void AttributeRulesReportTheirOwnMessages()
        {
            var lowercase = Valid();
            lowercase.Numer = "abc123";
            Assert.Equal(new[] { "Numer musi mieć 3 litery i 3 cyfry" }, Validate(lowercase).Select(r => r.Message));

            var noRecipient = Valid();
            // A null recipient gives only the recipient message, with no second report for the
            // same field.
            noRecipient.Odbiorca = null;
            Assert.Equal(new[] { "Podaj odbiorcę" }, Validate(noRecipient).Select(r => r.Message));
        }
    }
}
