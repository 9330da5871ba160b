using System;
using System.Xml.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Prototypes
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Any failure, including a text node shorter than two characters, ends the loop and
            // leaves the rows added so far.
            // The error is shown in a message box.
            try
            {
                // The path is resolved against the program's own folder, two folders up, so the file
                // is found whatever folder the program starts from.
                XDocument doc = XDocument.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../SkillTestQuestions.xml"));

                // Every node below each child of the root Questions element is listed, including
                // text; element nodes are then skipped below.
                var q = from c1 in doc.Elements("Questions").Elements().DescendantNodes() select c1;
                int next_row = 0;
                foreach (XNode qus in q)
                {
                    bool AddP = false;
                    // Only text nodes become rows, so each text node is one table line.
                    if (qus is XText)
                    {
                        TableRowGroup1.Rows.Add(new TableRow());
                        // next_row equals the count of rows added here, so it points at the row
                        // just added only while the group starts empty.
                        TableRow row = TableRowGroup1.Rows[next_row++];
                        string text_node = ((XText)qus).Value;

                        //Remove 2 leading spaces
                        text_node = text_node.Substring(2);

                        //find position of "P" and then add 7 spaces to position it properly. I've assumed that the "P" resides on the first 10 characters
                        int findP = text_node.IndexOf('P');
                        // A P within the first ten characters marks a scored question; the padding
                        // comes after this check, so it does not move the match.
                        if (findP != -1 && findP < 10)
                        {
                            text_node = "       " + text_node;
                            AddP = true;
                        }

                        TableCell tc0 = new TableCell(new Paragraph(new Run(text_node)));
                        tc0.Background = Brushes.WhiteSmoke;
                        row.Cells.Add(tc0);

                        if (AddP)
                        {
                            TableCell tc1 = new TableCell(
                            new BlockUIContainer(
                            new ComboBox
                            {
                                Width = 40,
                                IsEditable = true,
                                IsReadOnly = true,
                                Text = "NA",
                                Items = { "2", "1", "0" }
                            }));
                            tc1.Background = Brushes.WhiteSmoke;
                            row.Cells.Add(tc1);
                            AddP = false;

                        }
                        else
                        {
                            // Lines that are not scored span both columns, since they have no
                            // dropdown cell.
                            row.Cells[0].ColumnSpan = 2;
                            row.Cells[0].Background = Brushes.AntiqueWhite;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
