/*
 * Mutable record of public fields with no validation or behaviour of its own.
 */
using System;

namespace migapp
{
    public class Movimento{
        public int Id;
        public Global.CausaliMovimenti Causale;
        public string CodRicam;
        /// <summary>
        /// A double, so fractional quantities are accepted.
        /// </summary>
        public double Qta;
        public DateTime Data;
        public string CodMag;
    }
}
