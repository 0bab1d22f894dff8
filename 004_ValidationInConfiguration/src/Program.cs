/*
 * Validates one sample Kandydat using rules from the application's configuration and prints every
 * failure message. The default factory is set before CreateValidator, so the validator it returns
 * draws on that configuration.
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System;

namespace ValidationInConfiguration
{
    class Program
    {
        static void Main(string[] args)
        {
            IConfigurationSource configurationSource = new SystemConfigurationSource();
            ValidationFactory.SetDefaultConfigurationValidatorFactory(configurationSource);

            Validator<Kandydat> validator = ValidationFactory.CreateValidator<Kandydat>();
            Kandydat kandydat = new Kandydat() { Nazwisko = null, Wiek = 15, EMail="ala ma kota" };

            ValidationResults results = validator.Validate(kandydat);

            // When validation succeeds, nothing is printed.
            if (!results.IsValid)
            {
                foreach (ValidationResult item in results )
                    Console.WriteLine(item.Message);
            }
        }
    }
}
