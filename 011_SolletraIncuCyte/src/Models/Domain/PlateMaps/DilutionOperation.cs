/*
 * Defines the step rules of a dilution series; Dilute turns one value into the next. The divide
 * and subtract operations apply a fixed DilutionAmount. The manual operation ignores its input and
 * hands out a preset list, one entry per call, so it keeps a position and must be called in series
 * order. The extension methods map an operator code to the matching operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.Diagnostics;


namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public abstract class DilutionOperation
    {
        public abstract double Dilute(double value);

        public DilutionOperation(double aDilutionAmount)
        {
            DilutionAmount = aDilutionAmount;
        }

        public double DilutionAmount { get; private set; }
    }

    public class DivideDilutionOperation : DilutionOperation
    {
        public DivideDilutionOperation(double aDilutionAmount) : base(aDilutionAmount) { }

        public override double Dilute(double value)
        {
            return value / DilutionAmount;
        }
    }

    public class SubtractDilutionOperation : DilutionOperation
    {
        public SubtractDilutionOperation(double aDilutionAmount) : base(aDilutionAmount) { }

        public override double Dilute(double value)
        {
            var result = value - DilutionAmount;
            // Clamps at zero: 5 minus 8 gives 0, not -3.
            return Math.Max(result, 0);
        }
    }

    public class ManualDilutionOperation : DilutionOperation
    {
        private List<double> Amounts { get; set; }
        
        public ManualDilutionOperation(IEnumerable<double> amounts) : base(0)
        {
            SnAssert.NotNull(amounts);
            Amounts = amounts.ToList();
        }

        /// <summary>
        /// Position in Amounts; it advances on each call that returns a listed value.
        /// </summary>
        private int index = 0;
        public override double Dilute(double ignored)
        {
            // Once the list is used up, every later step gives 0. For example, amounts 10, 5 give
            // 10, 5, 0, 0.
            if (index >= Amounts.Count)
            {
                return 0;
            }
            return Amounts[index++];
        }
    }

    public static class DilutionOperationCodeExtensions
    {
        public static DilutionOperation CreateOperation(this DilutionOperatorCode code, double dilutionAmount)
        {
            switch (code)
            {
                case DilutionOperatorCode.Divide:
                    return new DivideDilutionOperation(dilutionAmount);
                case DilutionOperatorCode.Subtract:
                    return new SubtractDilutionOperation(dilutionAmount);
                // Manual has no single amount, so it is rejected here and must go through
                // CreateManualDilutionOperation.
                default:
                    throw new InvalidOperationException();
            }
        }

        public static DilutionOperation CreateManualDilutionOperation(this DilutionOperatorCode code, IEnumerable<double> amounts)
        {
            if (code != DilutionOperatorCode.Manual)
            {
                throw new InvalidOperationException("Manual dilution operations are only valid for Manual dilutions.");
            }
            return new ManualDilutionOperation(amounts);
        }
    }
}
