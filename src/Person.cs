/*
 * Holds one person's age and name for a grid row, together with an upward Parent link and an
 * IsExpanded flag that the tree cell reads to set the indent and hide rows.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace TreeGridHybrid
{
    public class Person : INotifyPropertyChanged
    {
        /// <summary>
        /// Only an upward link is stored and there is no list of children, so the tree code walks
        /// up from each node; null marks a top-level person.
        /// </summary>
        private Person parent = null;
        private bool isExpanded;
        private int age;
        private string firstName;
        private string lastName;

        public event PropertyChangedEventHandler PropertyChanged;

        public Person(int age, string firstName, string lastName)
        {
            this.Age = age;
            this.FirstName = firstName;
            this.LastName = lastName;
            // Every person starts expanded, so all rows are visible until a node is clicked.
            this.IsExpanded = true;
        }

        public Person Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }
        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set { this.isExpanded = value; }
        }

        public int Age
        {
            get
            {
                return this.age;
            }

            set
            {
                this.age = value;
            }
        }

        public string FirstName
        {
            get
            {
                return this.firstName;
            }

            set
            {
                this.firstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return this.lastName;
            }

            set
            {
                this.lastName = value;
            }
        }
    }
}
