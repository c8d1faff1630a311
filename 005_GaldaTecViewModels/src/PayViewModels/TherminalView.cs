/*
 * Describes a payment terminal keyed by ID, with string lengths capped by attributes, such as 250
 * characters for Therminal and 15 for AccCode. These caps take effect only where DataAnnotations
 * validation runs; plain assignment still accepts longer text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GaldaTec.ViewModels.PayViewModels
{
    public class TherminalView
    {
        [Key]
        public int ID { get; set; }

        [StringLength(100)]
        public string Name { get; set; }

        [StringLength(75)]
        public string TItle { get; set; }

        [StringLength(250)]
        public string Therminal { get; set; }

        [StringLength(200)]
        public string Url { get; set; }
        [StringLength(200)]
        public string BaseUrl { get; set; }

        [StringLength(200)]
        public string BackUrl { get; set; }

        [StringLength(500)]
        public string Des { get; set; }

        [StringLength(100)]
        public string HashCode { get; set; }

        [StringLength(15)]
        public string AccCode { get; set; }
    }
}
