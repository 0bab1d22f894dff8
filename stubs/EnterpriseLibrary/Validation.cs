// Stands in for the Validation Application Block of Enterprise Library, which NuGet does not serve
// here: only the members that this project calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Validation.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public static class ValidationFactory
    {
        static IConfigurationSource configurationSource;

        // Validators made after this also check the rules of their type's default ruleset in the
        // source.
        public static void SetDefaultConfigurationValidatorFactory(IConfigurationSource configurationSource) =>
            ValidationFactory.configurationSource = configurationSource;

        // The validator attributes on T's public properties, then, where T has self-validation, its
        // public [SelfValidation] methods that take ValidationResults.
        public static Validator<T> CreateValidator<T>()
        {
            var validator = new Validator<T>();
            foreach (var property in typeof(T).GetProperties())
                foreach (ValidatorAttribute attribute in property.GetCustomAttributes(typeof(ValidatorAttribute), true))
                    validator.Rules.Add((property, attribute.CreateValidator()));
            if (typeof(T).IsDefined(typeof(HasSelfValidationAttribute), true))
                validator.SelfValidation.AddRange(typeof(T).GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m =>
                    m.IsDefined(typeof(SelfValidationAttribute), true)
                    && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(ValidationResults) })));
            if (configurationSource?.GetSection("validation") is ValidationSettings settings)
                validator.Rules.AddRange(settings.GetRules(typeof(T)));
            return validator;
        }
    }

    // A rule for one value, reporting its message when the value breaks it.
    public abstract class Validator(string messageTemplate)
    {
        protected abstract bool IsValid(object value);

        internal void Validate(object value, object target, string key, ValidationResults results)
        {
            if (!IsValid(value))
                results.AddResult(new ValidationResult(messageTemplate, target, key, string.Empty, this));
        }
    }

    public class Validator<T>
    {
        internal readonly List<(PropertyInfo Property, Validator Validator)> Rules = new();
        internal readonly List<MethodInfo> SelfValidation = new();

        public ValidationResults Validate(T target)
        {
            var results = new ValidationResults();
            foreach (var (property, validator) in Rules)
                validator.Validate(property.GetValue(target), target, property.Name, results);
            foreach (var method in SelfValidation)
                method.Invoke(target, new object[] { results });
            return results;
        }
    }

    // The results in the order they were added.
    public class ValidationResults : List<ValidationResult>
    {
        public bool IsValid => Count == 0;

        public void AddResult(ValidationResult validationResult) => Add(validationResult);
    }

    public record ValidationResult(string Message, object Target, string Key, string Tag, Validator Validator);
}
