// Stand-in for Infragistics' data presenter: a grid of records with one customizable setting, its summary.
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
    public class XamDataGrid : ContentControl
    {
        readonly ComboBox chooser = new ComboBox { ItemsSource = SummaryCalculator.Registered, DisplayMemberPath = "Description" };
        readonly TextBlock summary = new TextBlock();

        public XamDataGrid()
        {
            // The records in a ListBox, whose ScrollViewer holds the scroll offset, over the summary chooser and its text.
            chooser.SelectionChanged += delegate { Summarize(); };
            DockPanel.SetDock(chooser, Dock.Bottom);
            DockPanel.SetDock(summary, Dock.Bottom);
            Content = new DockPanel { Children = { summary, chooser, new ListBox { ItemsSource = Records, DisplayMemberPath = "DataItem" } } };
        }

        public ObservableCollection<Record> Records { get; } = new ObservableCollection<Record>();

        public IEnumerable DataSource
        {
            set
            {
                Records.Clear();
                foreach (object item in value)
                    Records.Add(new Record { DataItem = item });
                Summarize();
            }
        }

        // The customizations are the chosen summary calculator's Name, empty for none.
        public string SaveCustomizations()
        {
            SummaryCalculator calculator = chooser.SelectedItem as SummaryCalculator;
            // Infragistics' grid saves its customizations as an XML string, while this stub saves
            // only the selected calculator's Name.
            return calculator == null ? "" : calculator.Name;
        }

        public void LoadCustomizations(string customizations)
        {
            chooser.SelectedItem = SummaryCalculator.Registered.FirstOrDefault(c => c.Name == customizations);
        }

        void Summarize()
        {
            SummaryCalculator calculator = chooser.SelectedItem as SummaryCalculator;
            if (calculator == null)
            {
                summary.Text = "";
                return;
            }
            SummaryResult result = new SummaryResult();
            calculator.BeginCalculation(result);
            foreach (Record record in Records)
                if (calculator.CanProcessDataType(record.DataItem.GetType()))
                    calculator.Aggregate(record.DataItem, result, record);
            summary.Text = calculator.ApplyDefaultFormat(calculator.EndCalculation(result), result);
        }
    }

    public class Record
    {
        public object DataItem { get; set; }

        public bool IsExpanded { get; set; }
    }
}
