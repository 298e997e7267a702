namespace TreeGridHybrid
{
    public partial class App
    {
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/TreeGridHybrid;component/App.xaml", System.UriKind.Relative));
        }
    }
}
