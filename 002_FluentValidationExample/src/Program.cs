/*
 * Builds one sample order, runs it through a FluentValidation validator and prints each failure
 * message when the order is invalid. The validator checks the number's length and pattern, the
 * recipient and address lengths, the email format, and that placed, shipped and delivered dates
 * come in order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using FluentValidation;

namespace FluentValidationExample
{
    class Program
    {
        static void Main(string[] args)
        {
            // With these values, "abc" fails the six-character rule and the pattern, the empty
            // address fails the three-character minimum, and "Absdr" has no '@'. The order date
            // (two days ago) is later than the ship date (three days ago), which breaks the first
            // date rule.
            var order = new Zamowienie
            {
                Numer = "abc",
                Odbiorca = "Adam Testowy",
                AdresDostawy = string.Empty,
                Email = "Absdr",
                DataZlozenia = DateTime.Now.AddDays(-2),
                DataWyslania = DateTime.Now.AddDays(-3),
                DataDostarczenia = DateTime.Now.AddDays(2)
            };
            var validation = new ZamowienieValidator();
            var result = validation.Validate(order);
            if (!result.IsValid)
            {
                foreach (var error in result.Errors)
                {
                    Console.WriteLine(error.ErrorMessage);
                }
            }
        }
    }

    public class Zamowienie
    {
        public string Numer { get; set; }
        public string Odbiorca { get; set; }
        [MinLength(20)]
        public string Email { get; set; }
        public string AdresDostawy { get; set; }
        public DateTime DataZlozenia { get; set; }
        public DateTime DataWyslania { get; set; }
        public DateTime DataDostarczenia { get; set; }
    }

    public class ZamowienieValidator : AbstractValidator<Zamowienie>
    {
        public ZamowienieValidator()
        {
            // WithMessage applies only to MaximumLength here, so a too-short number reports the
            // library's default MinimumLength message.
            RuleFor(m => m.Numer).NotNull().MinimumLength(6).MaximumLength(6).WithMessage("Numer musi mieć 6 znaków");
            // The pattern is not anchored, so a matching run anywhere in the string is enough for
            // this rule.
            RuleFor(m => m.Numer).Matches(@"[A-Z]{3}[0-9]{3}");
            RuleFor(m => m.Odbiorca).NotNull().MinimumLength(3).MaximumLength(100);
            RuleFor(m => m.AdresDostawy).NotNull().MinimumLength(3).MaximumLength(100);
            RuleFor(m => m.Email).EmailAddress();
            // Validating the whole object lets the predicate compare two properties at once.
            RuleFor(m => m).Must(x => DataZlozeniaValidation(x.DataZlozenia, x.DataWyslania)).WithMessage("Data złożenia nie może być późniejsza niż data wysłania.");
            RuleFor(m => m).Must(x => DataWyslaniaValidation(x.DataWyslania, x.DataDostarczenia)).WithMessage("Data wysłania nie może być późniejsza niż data dostarczenia.");
        }

        /// <summary>
        /// Equal placed and shipped dates pass here.
        /// </summary>
        public bool DataZlozeniaValidation(DateTime DataZlozenia, DateTime DataWyslania)
        {
            return DataZlozenia <= DataWyslania;
        }

        /// <summary>
        /// Shipped and delivered dates must differ, since equality fails this check.
        /// </summary>
        public bool DataWyslaniaValidation(DateTime DataWyslania, DateTime DataDostarczenia)
        {
            return DataWyslania < DataDostarczenia;
        }
    }
}
