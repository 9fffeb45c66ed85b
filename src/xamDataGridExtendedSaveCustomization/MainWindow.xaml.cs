/*
 * Shows a grid bound to three doubles and registers one shared CustomCalculator as a summary
 * option. The window also saves and restores the grid's view state. button1 records each top-level
 * record's expanded flag, the vertical scroll offset and the saved customization string. button2
 * restores them by loading the layout, then reapplying the expansion flags by record position,
 * then scrolling. button2 does nothing until button1 has run at least once.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows;
using System.Windows.Controls.Primitives;


namespace xamDataGridExtendedSaveCustomization
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Backing field for SelectedSum; being static, every window shares the one instance.
        /// </summary>
        static CustomCalculator _SelectedSum;
        
        bool[] isExpand;
        string layout;
        double position;

        public MainWindow()
        {

            InitializeComponent();
                    
            ObservableCollection<double> values = new ObservableCollection<double>();
            values.Add(50);
            values.Add(50);
            values.Add(50);

            this.xamDataGrid1.DataSource = values;
            // Reading SelectedSum creates the calculator on first use, so registration always
            // receives an instance.
            SummaryCalculator.Register(SelectedSum);
      
        }
        public static CustomCalculator SelectedSum
        {
            get
            {
                if (_SelectedSum == null)
                {
                    _SelectedSum = new CustomCalculator();
                    
                }             
                
                return _SelectedSum;
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // One flag per top-level record, indexed by its position in Records, so a restore
            // expects the same record order and count.
            isExpand = new Boolean[xamDataGrid1.Records.Count];

            for (int i = 0; i < xamDataGrid1.Records.Count; i++)  // if records are not expanded. then make the array elements to False;
            {
              if (xamDataGrid1.Records[i].IsExpanded == true)
                  isExpand[i] = true;
               else
                  isExpand[i] = false;
              
             }
            // The offset is read from the first ScrollViewer found inside the grid, the one that
            // scrolls its records.
            position = (Utilities.GetDescendantFromType(xamDataGrid1,
                            typeof(ScrollViewer), true) as
                            ScrollViewer).ContentVerticalOffset;

            layout = xamDataGrid1.SaveCustomizations();

        }
        
        //Code to fill up all values in old expanded state
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // Nothing has been saved yet, so there is nothing to restore.
            if (layout == null || isExpand == null)
                return;

            // The layout is loaded first so that the expansion flags and scroll offset apply to
            // the restored layout.
            xamDataGrid1.LoadCustomizations(layout);

            for (int i = 0; i < xamDataGrid1.Records.Count; i++)
            {
                xamDataGrid1.Records[i].IsExpanded = isExpand[i]; 
            }
                   
            //Added the code to see the initial Scroll Position
            ((Utilities.GetDescendantFromType(xamDataGrid1,
                                              typeof(ScrollViewer),
                                              true) as ScrollViewer)).ScrollToVerticalOffset(position);
           
        }


        
        
    }
}
