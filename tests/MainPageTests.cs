/*
 * Drives the drawing page through the stubbed phone runtime: each test builds a new App, navigates
 * its root frame to MainPage.xaml and then touches the page's named elements as a finger would.
 * Start and Stroke carry that sequence, and Stroke sends one down at the first point, a move for
 * each later point and an up at the last one. The assertions check where segments land, the pen
 * they are drawn with, the colour the swatches choose and what the delete button clears.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Phone.Shell;
using Xunit;
using zaizaisuixinban;

public class MainPageTests
{
    private static MainPage Start()
    {
        var app = new App();
        app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        // The stub frame finishes navigating inside Navigate, so Content already holds the new
        // MainPage here.
        return (MainPage)app.RootFrame.Content;
    }

    private static void Stroke(MainPage page, params (double X, double Y)[] points)
    {
        page.paint.TouchDown(new Point(points[0].X, points[0].Y));
        foreach (var point in points.Skip(1))
            page.paint.TouchMove(new Point(point.X, point.Y));
        page.paint.TouchUp(new Point(points[^1].X, points[^1].Y));
    }

    private static Color Colour(Line line) => ((SolidColorBrush)line.Stroke).Color;

    [Fact]
    public void StartShowsMainPageInRootFrameOnceTheFirstPageIsReady()
    {
        var app = new App();
        // The App constructor must register exactly one lifetime object, the same service that
        // Current points to.
        Assert.Same(PhoneApplicationService.Current, Assert.Single(app.ApplicationLifetimeObjects));
        PhoneApplicationService.Current.RaiseLaunching();
        // A XAML file missing from the assembly makes Navigate return false, and RootVisual stays
        // null until a navigation succeeds.
        Assert.False(app.RootFrame.Navigate(new Uri("/Missing.xaml", UriKind.Relative)));
        Assert.Null(app.RootVisual);

        Assert.True(app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative)));
        Assert.IsType<MainPage>(app.RootFrame.Content);
        Assert.Same(app.RootFrame, app.RootVisual);
    }

    [Fact]
    public void DrawAddsJoinedSegmentsOnlyWhileTheFingerIsDown()
    {
        var page = Start();
        Stroke(page, (10, 10), (20, 20), (30, 25));
        page.paint.TouchMove(new Point(50, 50));
        Stroke(page, (100, 100), (110, 120));

        var lines = page.paint.Children.Cast<Line>().ToList();
        // Each segment runs from the new point back to the previous one: the move to (20, 20)
        // gives X1, Y1 = (20, 20) and X2, Y2 = (10, 10). The move to (50, 50) comes after the
        // finger is up and adds nothing, and the second stroke starts afresh at (100, 100), so no
        // segment joins (30, 25) to it.
        Assert.Equal(new[] { (20.0, 20.0, 10.0, 10.0), (30.0, 25.0, 20.0, 20.0), (110.0, 120.0, 100.0, 100.0) },
            lines.Select(line => (line.X1, line.Y1, line.X2, line.Y2)));
        Assert.All(lines, line =>
        {
            Assert.Equal(Color.FromArgb(255, 41, 159, 227), Colour(line));
            Assert.Equal(15, line.StrokeThickness);
            Assert.Equal(PenLineCap.Round, line.StrokeStartLineCap);
            Assert.Equal(PenLineCap.Round, line.StrokeEndLineCap);
            Assert.Equal(0.5, line.Opacity);
        });
    }

    [Theory]
    [InlineData("blue", 41, 159, 227)]
    [InlineData("yellow", 226, 228, 43)]
    [InlineData("black", 42, 42, 42)]
    [InlineData("pink", 228, 29, 180)]
    public void TappingASwatchColoursTheNextStroke(string swatch, byte r, byte g, byte b)
    {
        var page = Start();
        // This stroke is drawn before the tap, so it must stay in the starting blue while only the
        // later stroke takes the swatch's colour.
        Stroke(page, (0, 0), (5, 5));
        ((UIElement)page.FindName(swatch)).TouchDown(new Point());
        Stroke(page, (10, 10), (15, 15));

        Assert.Equal(Color.FromArgb(255, 41, 159, 227), Colour((Line)page.paint.Children[0]));
        Assert.Equal(Color.FromArgb(255, r, g, b), Colour((Line)page.paint.Children[1]));
    }

    [Fact]
    public void ClearRemovesEveryStrokeAndKeepsTheColour()
    {
        var page = Start();
        page.yellow.TouchDown(new Point());
        Stroke(page, (0, 0), (5, 5), (9, 9));

        // A down alone on the delete button clears the canvas; no up is sent.
        page.btnDelete.TouchDown(new Point());
        Assert.Empty(page.paint.Children);

        Stroke(page, (10, 10), (15, 15));
        Assert.Equal(Color.FromArgb(255, 226, 228, 43), Colour(Assert.IsType<Line>(Assert.Single(page.paint.Children))));
    }
}
