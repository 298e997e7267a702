namespace TreeGridHybrid
{
    public partial class ExpandableCellNode
    {
        internal System.Windows.Controls.StackPanel ExpandElement;
        internal System.Windows.Controls.TextBlock PlusMinusTextBlock;
        internal System.Windows.Controls.TextBlock ContentTextBlock;

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/TreeGridHybrid;component/ExpandableCellNode.xaml", System.UriKind.Relative));
            this.ExpandElement = (System.Windows.Controls.StackPanel)this.FindName("ExpandElement");
            this.PlusMinusTextBlock = (System.Windows.Controls.TextBlock)this.FindName("PlusMinusTextBlock");
            this.ContentTextBlock = (System.Windows.Controls.TextBlock)this.FindName("ContentTextBlock");
        }
    }
}
