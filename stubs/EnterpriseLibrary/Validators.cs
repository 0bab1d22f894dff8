// Stands in for the Validation Application Block of Enterprise Library, which NuGet does not serve
// here: only the members that this project calls.
using System;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    // Fails null and text whose length is outside the bounds, both inclusive.
    public class StringLengthValidator(int lowerBound, int upperBound, string messageTemplate) : Validator(messageTemplate)
    {
        protected override bool IsValid(object value) =>
            value is string text && text.Length >= lowerBound && text.Length <= upperBound;
    }

    // Fails null and text in which the pattern matches nowhere.
    public class RegexValidator(string pattern, string messageTemplate) : Validator(messageTemplate)
    {
        protected override bool IsValid(object value) => value is string text && Regex.IsMatch(text, pattern);
    }

    // Fails a value below lowerBound or above upperBound.
    public class RangeValidator(IComparable lowerBound, IComparable upperBound, string messageTemplate) : Validator(messageTemplate)
    {
        protected override bool IsValid(object value) =>
            value is IComparable comparable && comparable.CompareTo(lowerBound) >= 0 && comparable.CompareTo(upperBound) <= 0;
    }

    // A rule on a property; MessageTemplate is the message its validator reports.
    public abstract class ValidatorAttribute : Attribute
    {
        public string MessageTemplate { get; set; }

        internal abstract Validator CreateValidator();
    }

    public class StringLengthValidatorAttribute(int lowerBound, int upperBound) : ValidatorAttribute
    {
        internal override Validator CreateValidator() => new StringLengthValidator(lowerBound, upperBound, MessageTemplate);
    }

    public class RegexValidatorAttribute(string pattern) : ValidatorAttribute
    {
        internal override Validator CreateValidator() => new RegexValidator(pattern, MessageTemplate);
    }

    // Makes ValidationFactory call the type's [SelfValidation] methods.
    public class HasSelfValidationAttribute : Attribute { }

    public class SelfValidationAttribute : Attribute { }
}
