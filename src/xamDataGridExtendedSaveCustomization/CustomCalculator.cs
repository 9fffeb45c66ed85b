/*
 * Computes a summary that starts from the settable amount and subtracts every aggregated numeric
 * value, returning what remains. BeginCalculation resets the running total from amount, Aggregate
 * subtracts each record's value, and EndCalculation returns the result, so one calculation must
 * run in that order. For example, with amount left at 0 and three values of 50, the result is
 * -150.
 */
using System;

namespace xamDataGridExtendedSaveCustomization
{
    public class CustomCalculator : Infragistics.Windows.DataPresenter.SumSummaryCalculator
    {
        /// <summary>
        /// Running total shared by BeginCalculation, Aggregate and EndCalculation during one
        /// calculation.
        /// </summary>
        private double remaining = 0;

        private double _amount;

        public double amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }
        public override void Aggregate(object dataValue, Infragistics.Windows.DataPresenter.SummaryResult summaryResult, Infragistics.Windows.DataPresenter.Record record)
        {
            // With amount 100 and values 50 and 30, remaining goes 100, 50, 20.
            remaining -= Convert.ToDouble(dataValue);
        }

        public override void BeginCalculation(Infragistics.Windows.DataPresenter.SummaryResult summaryResult)
        {

            // Resetting here keeps totals from building up across repeated calculations.
            remaining = amount;
        }

        public override bool CanProcessDataType(Type dataType)
        {
            return Infragistics.Windows.Utilities.IsNumericType(dataType);
        }

        public override string Description
        {
            get
            {
                return "Custom Calculator";
            }
        }

        public override object EndCalculation(Infragistics.Windows.DataPresenter.SummaryResult summaryResult)
        {
            return remaining;
        }

        public override string Name
        {
            get
            {
                return "CustomCalculator";
            }
        }

        public override string ApplyDefaultFormat(object summaryResultValue, Infragistics.Windows.DataPresenter.SummaryResult context )
        {
            // A result of 20 is shown as the two labels followed by 20.
            return string.Format("{0} {1} {2}", "Summary Result  ", "Remaining Quantity  ", summaryResultValue);
        }
    }
}
