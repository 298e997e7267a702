using System;
using System.IO;
using System.Linq;
using System.Windows;
using TreeGridHybrid;
using Xunit;

// Application.Current is one for the process, so every test that starts App sits in this class.
public class AppTests
{
    /// <summary>
    /// Leading spaces are nesting, '-' marks an unfolded node and '+' a folded one.
    /// </summary>
    private static readonly string[] Tree =
    {
        "- Beverly Hills California", "   - Jake Smith", "      - Lili Smith", "- Manhattan New York", "- Key West Florida",
    };

    private static string[] Shown() => PlugIn.Draw().Select(line => line.Text).ToArray();

    [Fact]
    public void StartShowsTheTree()
    {
        PlugIn.Start(new App());

        Assert.Equal(Tree, Shown());
    }

    // Clicks are line numbers of the page as shown at each click, as the Host takes them.
    [Theory]
    [InlineData(new[] { 1 }, new[] { "+ Beverly Hills California", "- Manhattan New York", "- Key West Florida" })]
    [InlineData(new[] { 1, 1 }, new[] { "- Beverly Hills California", "   - Jake Smith", "      - Lili Smith", "- Manhattan New York", "- Key West Florida" })]
    [InlineData(new[] { 2, 1, 1 }, new[] { "- Beverly Hills California", "   + Jake Smith", "- Manhattan New York", "- Key West Florida" })]
    [InlineData(new[] { 5 }, new[] { "- Beverly Hills California", "   - Jake Smith", "      - Lili Smith", "- Manhattan New York", "+ Key West Florida" })]
    public void ClickFoldsAndUnfolds(int[] clicks, string[] expected)
    {
        PlugIn.Start(new App());

        foreach (int line in clicks)
        {
            PlugIn.Click(PlugIn.Draw()[line - 1].Element);
        }

        Assert.Equal(expected, Shown());
    }

    [Fact]
    public void ErrorInAClickReachesTheErrorConsoleAndTheAppRunsOn()
    {
        PlugIn.Start(new App());
        StringWriter console = new StringWriter();
        TextWriter standardError = Console.Error;
        Console.SetError(console);
        try
        {
            // A node outside any grid throws from its Person getter; Click rethrows unless the app
            // marks the exception Handled, so getting past this line proves it did.
            PlugIn.Click(new ExpandableCellNode());
        }
        finally
        {
            Console.SetError(standardError);
        }

        Assert.StartsWith("Unhandled Error in Silverlight 2 Application " + new NullReferenceException().Message, console.ToString());
        Assert.Contains("at TreeGridHybrid.ExpandableCellNode.get_Person()", console.ToString());
        Assert.Equal(Tree, Shown());
    }
}
