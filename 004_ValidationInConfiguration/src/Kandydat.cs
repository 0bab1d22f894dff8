/*
 * Data object that Program validates; Nazwisko carries a DataAnnotations minimum length of 20.
 */
using System.ComponentModel.DataAnnotations;

namespace ValidationInConfiguration
{
    public class Kandydat
    {
        [MinLength(20)]
        public string Nazwisko { get; set; }
        public int Wiek { get; set; }
        public string EMail { get; set; }

    }
}
