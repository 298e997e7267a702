/*
 * Draws the tree node in a grid cell: an indent, a plus or minus marker and the person's full
 * name, with the Person taken from the hosting cell's DataContext. On load it sets the indent from
 * the depth of the Parent chain and hides its own row if an ancestor is collapsed. A click flips
 * the person's IsExpanded flag and rechecks the realized rows. Rows are hidden by zero height, so
 * the bound list itself never changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls.GridView;
namespace TreeGridHybrid
{
    public partial class ExpandableCellNode : UserControl
    {
        public ExpandableCellNode()
        {
            InitializeComponent();

            this.MouseLeftButtonDown += new MouseButtonEventHandler(ExpandableCellNode_MouseLeftButtonDown);
            this.Loaded += new RoutedEventHandler(ExpandableCellNode_Loaded);
        }

        /// <summary>
        /// The cast needs the control's immediate visual parent to be a GridViewCell; any other
        /// host throws.
        /// </summary>
        public GridViewCell ParentCell
        {
            get
            {
                return (GridViewCell)VisualTreeHelper.GetParent(this);
            }
        }

        public Person Person
        {
            get { return this.ParentCell.DataContext as Person; }
        }

        private void ExpandableCellNode_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetVisibility();

            this.PlusMinusTextBlock.Text = this.Person.IsExpanded ? "-" : "+";
            // The indent is the depth times 15 pixels, so Lili (Lili, then Jake, then the top
            // person) gets a left margin of 30.
            this.ExpandElement.Margin = new Thickness(GetIndent(this.Person), 0, 0, 0);
            this.ContentTextBlock.Text = this.Person.FirstName + " " + this.Person.LastName;
        }

        public void SetVisibility()
        {
            if (this.HasCollapsedAncestor(this.Person))
            {
                this.ParentCell.ParentRow.Height = 0;
                this.ParentCell.ParentRow.MinHeight = 0;
            }
        }

        /// <summary>
        /// Walks all the way to the root and returns true if any ancestor has IsExpanded false; a
        /// top-level person has no ancestors and gets false.
        /// </summary>
        private bool HasCollapsedAncestor(Person person)
        {
            bool result = false;

            Person currentPerson = person;
            while (currentPerson.Parent != null)
            {
                if (!currentPerson.Parent.IsExpanded)
                {
                    result = true;
                }

                currentPerson = currentPerson.Parent;
            }

            return result;
        }

        private double GetIndent(Person person)
        {
            int result = 0;

            Person currentPerson = person;
            while (currentPerson.Parent != null)
            {
                result++;
                currentPerson = currentPerson.Parent;
            }

            return result * 15;
        }

        private void ExpandableCellNode_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Person.IsExpanded = !this.Person.IsExpanded;
            this.PlusMinusTextBlock.Text = this.Person.IsExpanded ? "-" : "+";
            this.UpdateRowsVisibility();
        }

        private void UpdateRowsVisibility()
        {
            // Only rows that the virtualizing panel has realized are visited here.
            foreach (GridViewRow row in this.ParentCell.ParentRow.ParentGrid.ItemsControl.VirtualizingPanel.Children)
            {
                Person rowPerson = row.DataContext as Person;

                if (rowPerson.Parent != null && this.HasCollapsedAncestor(rowPerson))
                {
                    row.Height = 0.0;
                    row.MinHeight = 0.0;
                }
                else
                {
                    // Visible rows get back only a MinHeight of 20; Height is left as it is.
                    row.MinHeight = 20.0;
                }
            }
        }
    }
}
