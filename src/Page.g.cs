namespace TreeGridHybrid
{
    public partial class Page
    {
        internal Telerik.Windows.Controls.RadGridView RadGridView1;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/TreeGridHybrid;component/Page.xaml", System.UriKind.Relative));
            this.RadGridView1 = (Telerik.Windows.Controls.RadGridView)this.FindName("RadGridView1");
        }
    }
}
