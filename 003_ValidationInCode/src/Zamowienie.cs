  /*
   * Declares an order whose rules the Enterprise Library validator reads: attribute validators
   * check the text fields and two self-validation methods compare dates pairwise, adding a result
   * when an earlier stage is dated after a later one.
   */
  using Microsoft.Practices.EnterpriseLibrary.Validation;
  using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
  using System;

  namespace ValidationInCode
  {
    /// <summary>
    /// Without this class attribute the SelfValidation methods below are not invoked.
    /// </summary>
    [HasSelfValidation]
    public class Zamowienie
    {
      /// <summary>
      /// The pattern is unanchored, but with exactly six characters allowed a match must span the
      /// whole value.
      /// </summary>
      [StringLengthValidator(6, 6, MessageTemplate = "Number musi mieć 6 znaków")]
      [RegexValidator("[A-Z]{3}[0-9]{3}", MessageTemplate = "Numer musi mieć 3 litery i 3 cyfry")]
      public string Numer { get; set; }

      [StringLengthValidator(3, 100, MessageTemplate = "Podaj odbiorcę")]
      public string Odbiorca { get; set; }

      [StringLengthValidator(3, 100, MessageTemplate = "Podaj adres dostawy")]
      public string AdresDostawy { get; set; }

      public DateTime DataZlozenia { get; set; }

      public DateTime DataWyslania { get; set; }

      public DateTime DataDostarczenia { get; set; }

      /// <summary>
      /// Equal dates pass, since only a strictly later placement date adds a result.
      /// </summary>
      [SelfValidation]
      public void DataZlozeniaValidation(ValidationResults results) { 
        if (this.DataZlozenia > this.DataWyslania)
          results.AddResult(new ValidationResult("Data złożenia nie może być późniejsza niż data wysłania.", this, "DataZlozeniaSelfValidation", string.Empty, null));
      }

      [SelfValidation]
      public void DataWyslaniaValidation(ValidationResults results)
      {
        if (this.DataWyslania > this.DataDostarczenia)
          results.AddResult(new ValidationResult("Data wysłania nie może być późniejsza niż data dostarczenia.", this, "DataWyslaniaSelfValidation", string.Empty, null));
      }
    }
  }
