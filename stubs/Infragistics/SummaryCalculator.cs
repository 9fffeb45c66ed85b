// Stand-in for Infragistics' data presenter: the summary calculators that the grid offers.
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Windows.DataPresenter
{
    public abstract class SummaryCalculator
    {
        internal static readonly ObservableCollection<SummaryCalculator> Registered = new ObservableCollection<SummaryCalculator>();

        public static void Register(SummaryCalculator calculator)
        {
            Registered.Add(calculator);
        }

        public abstract string Name { get; }

        public abstract string Description { get; }

        public abstract bool CanProcessDataType(Type dataType);

        public abstract void BeginCalculation(SummaryResult summaryResult);

        public abstract void Aggregate(object dataValue, SummaryResult summaryResult, Record record);

        public abstract object EndCalculation(SummaryResult summaryResult);

        public abstract string ApplyDefaultFormat(object summaryResultValue, SummaryResult context);
    }

    public abstract class SumSummaryCalculator : SummaryCalculator
    {
    }

    // The context of one summary's calculation.
    public class SummaryResult
    {
    }
}
