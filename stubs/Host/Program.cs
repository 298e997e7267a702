// Stand-in for the browser page: starts TreeGridHybrid.App in the plug-in stand-in, prints the page
// as numbered lines and clicks the line whose number is typed, until the input ends.
using System;
using System.Collections.Generic;
using System.Windows;

PlugIn.Start(new TreeGridHybrid.App());
while (true)
{
    List<(string Text, UIElement Element)> lines = PlugIn.Draw();
    for (int i = 0; i < lines.Count; i++)
    {
        Console.WriteLine($"{i + 1} {lines[i].Text}");
    }

    string input = Console.ReadLine();
    if (input == null)
    {
        break;
    }

    if (int.TryParse(input, out int number) && number >= 1 && number <= lines.Count)
    {
        PlugIn.Click(lines[number - 1].Element);
    }
    else
    {
        Console.WriteLine($"Type a line number from 1 to {lines.Count} to click that line.");
    }
}
