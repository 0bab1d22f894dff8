  /*
   * Builds a sample order, validates it with the Enterprise Library validator built from the
   * class's attributes and self-validation methods, and prints each failure message.
   */
  namespace ValidationInCode
  {
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using System;

    internal class Program
    {
      private static void Main(string[] args)
      {
        var validator = ValidationFactory.CreateValidator<Zamowienie>();
        // "abc" fails both length and pattern rules, the empty address is under 3 characters, and
        // placement two days ago follows shipping three days ago.
        Zamowienie zamowienie = new Zamowienie { Numer = "abc", Odbiorca = "Odbiorca Testowy", AdresDostawy = String.Empty, DataZlozenia = DateTime.Now.AddDays(-2), DataWyslania = DateTime.Now.AddDays(-3), DataDostarczenia = DateTime.Now.AddDays(2) };
        ValidationResults results = validator.Validate(zamowienie);
        
        if (!results.IsValid)
          foreach (ValidationResult result in results)
            Console.WriteLine(result.Message);
      }
    }
  }
