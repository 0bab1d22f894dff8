/*
 * Validates an order made of four text fields and three dates using FluentValidation. The
 * validator's constructor registers every rule: the text rules check emptiness and length bounds,
 * and two date rules compare each date with the next one on the same order. Together they require
 * submission before shipping and shipping before delivery.
 */
using System;
using System.ComponentModel.DataAnnotations;
using FluentValidation;

namespace FluentValidationExample
{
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
        /// <summary>
        /// Uses a strict comparison, so equal timestamps fail the rule.
        /// </summary>
        public bool DataZlozeniaValidation(DateTime DataZlozenia, DateTime DataWyslania)
        {
            return DataZlozenia < DataWyslania;
        }

        public bool DataWyslaniaValidation(DateTime DataWyslania, DateTime DataDostarczenia)
        {
            return DataWyslania < DataDostarczenia;
        }

        public ZamowienieValidator()
        {
            RuleFor(x => x.AdresDostawy)
                .NotEmpty()
                .MinimumLength(10).WithMessage("Adres nie może mieć mniej niż 10 znaków")
                .MaximumLength(100).WithMessage("Adres nie może mieć więcej niż 100 znaków");

            RuleFor(x => x.Email)
                .NotEmpty()
                .EmailAddress();

            RuleFor(x => x.Odbiorca)
                .NotEmpty()
                .MinimumLength(2).WithMessage("Nazwa odbiorcy nie może mieć mniej niż 2 znaki")
                .MaximumLength(100).WithMessage("Nazwa odbiorcy nie może mieć więcej niż 100 znaków");

            // A 4-character number fails MinimumLength with its own message, while an 11-character
            // one fails MaximumLength.
            RuleFor(x => x.Numer)
                .NotEmpty().WithMessage("Numer nie może być pusty")
                .MinimumLength(5).WithMessage("Numer nie może mieć mniej niż 5 znaków")
                .MaximumLength(10).WithMessage("Numer nie może mieć więcej niż 10 znaków");

            RuleFor(x => x.DataZlozenia)
                .Must((zamowienie, dataZlozenia) => DataZlozeniaValidation(dataZlozenia, zamowienie.DataWyslania));

            RuleFor(x => x.DataWyslania)
                .Must((zamowienie, dataWyslania) => DataWyslaniaValidation(dataWyslania, zamowienie.DataDostarczenia));
        }
    }
}
