/*
 * Binds the grid to a flat sample list of five people, with the hierarchy expressed only through
 * Parent links.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace TreeGridHybrid
{
    public partial class Page : UserControl
    {
        public Page()
        {
            InitializeComponent();
            this.RadGridView1.ItemsSource = this.GetSampleObservableCollectionOfPersons();
        }

        private ObservableCollection<Person> GetSampleObservableCollectionOfPersons()
        {
            ObservableCollection<Person> result = new ObservableCollection<Person>
            {
                new Person(90210, "Beverly Hills", "California"),
                new Person(68512, "Manhattan", "New York"),
                new Person(74236, "Key West", "Florida")
            };
            Person childJacob = new Person(15, "Jake", "Smith")
            {
                Parent = result[0],
            };
            // Each child is inserted right after its parent so its row sits beneath it, giving the
            // order: top person, Jake, Lili, then the other two.
            result.Insert(1, childJacob);

            Person childLili = new Person(4, "Lili", "Smith")
            {
                Parent = childJacob,
            };
            result.Insert(2, childLili);
            return result;
        }
    }
}
