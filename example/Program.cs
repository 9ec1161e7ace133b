// Plays the phone: starts the app, hands it the touches read from standard input, and prints what is drawn.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Phone.Shell;

var app = new zaizaisuixinban.App();
PhoneApplicationService.Current.RaiseLaunching();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
string line;
while ((line = Console.ReadLine()) != null)
{
    // Each line is a command, an element's x:Name and optionally x and y; a line with fewer than
    // two words is skipped.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length < 2)
        continue;
    var element = (UIElement)app.RootFrame.FindName(words[1]);
    // With fewer than four words the point is (0, 0), so a line that gives only x still touches
    // the origin.
    var point = words.Length > 3 ? new Point(double.Parse(words[2]), double.Parse(words[3])) : new Point();
    switch (words[0])
    {
        // A tap is a down and an up at the same point, with no move between them.
        case "tap":
            element.TouchDown(point);
            element.TouchUp(point);
            break;
        case "down":
            element.TouchDown(point);
            break;
        case "move":
            element.TouchMove(point);
            break;
        case "up":
            element.TouchUp(point);
            break;
        case "show":
            // Prints each Line child of the named panel with its colour as #AARRGGBB, for example
            // #FF299FE3 for alpha 255, red 41, green 159 and blue 227.
            foreach (var stroke in ((Panel)element).Children.OfType<Line>())
            {
                var colour = ((SolidColorBrush)stroke.Stroke).Color;
                Console.WriteLine($"({stroke.X1}, {stroke.Y1}) - ({stroke.X2}, {stroke.Y2}) #{colour.A:X2}{colour.R:X2}{colour.G:X2}{colour.B:X2}");
            }
            break;
    }
}
// Closing is raised once standard input ends.
PhoneApplicationService.Current.RaiseClosing();
