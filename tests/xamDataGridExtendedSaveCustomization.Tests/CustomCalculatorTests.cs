/*
 * Checks the program's CustomCalculator the way the grid's Summarize drives it: BeginCalculation,
 * one Aggregate per value, EndCalculation, then ApplyDefaultFormat, plus which data types it
 * accepts.
 */
using Infragistics.Windows.DataPresenter;
using Xunit;

namespace xamDataGridExtendedSaveCustomization.Tests
{
    public class CustomCalculatorTests
    {
        // The grid's calculation over the window's values 50, 50, 50; the next calculation starts anew from amount.
        [Fact]
        public void RemainingQuantityIsTheAmountLessTheSumOfTheValues()
        {
            CustomCalculator calculator = new CustomCalculator();
            SummaryResult result = new SummaryResult();
            calculator.BeginCalculation(result);
            foreach (double value in new double[] { 50, 50, 50 })
                calculator.Aggregate(value, result, null);
            // For a new calculator the expected total is 0 - (50 + 50 + 50) = -150, shown after a
            // fixed label.
            Assert.Equal("Summary Result   Remaining Quantity   -150", calculator.ApplyDefaultFormat(calculator.EndCalculation(result), result));

            calculator.amount = 200;
            // The same SummaryResult is reused, so BeginCalculation must start afresh: 200 - 50
            // gives 150, with nothing left of -150.
            calculator.BeginCalculation(result);
            calculator.Aggregate(50.0, result, null);
            Assert.Equal(150.0, calculator.EndCalculation(result));
        }

        [Fact]
        public void OnlyNumericValuesAreSummed()
        {
            CustomCalculator calculator = new CustomCalculator();
            // The grid aggregates only values whose type passes this check, so strings are
            // skipped.
            Assert.True(calculator.CanProcessDataType(typeof(double)));
            Assert.False(calculator.CanProcessDataType(typeof(string)));
        }
    }
}
