/*
 * Holds a list of Guids, which starts empty rather than null, together with a PayId, a SanadNumber
 * and a Title.
 */
using System;
using System.Collections.Generic;

namespace BravoFen.Domains.Factors
{
    public class FactorReceiptResult
    {
        public List<Guid> Uids { get; set; } = new();
        public long PayId { get; set; }
        public long SanadNumber { get; set; }
        public string Title { get; set; }
    }
}
