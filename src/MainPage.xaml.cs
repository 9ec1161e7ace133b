/*
 * Finger painting on the paint canvas. Pressing records the start point and sets draw. Each move
 * while draw is set adds a 15-wide, half-opaque, round-capped Line from the previous point to the
 * current point. Lifting the finger clears draw. Tapping one of four ellipses copies its Name into
 * colour, which FingerMove matches against four fixed strings to pick the stroke brush.
 */
using System.Windows;
using Microsoft.Phone.Controls;

using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace zaizaisuixinban
{
    public partial class MainPage : PhoneApplicationPage
    {
        private Point point;
        private Point old_point;
        private bool draw = false;

        /// <summary>
        /// The constructor replaces this with "blue", so blue is the pen colour until an ellipse is
        /// tapped.
        /// </summary>
        private string colour = "white";

        public MainPage()
        {
            InitializeComponent();

            //画图
            old_point = point;
            colour = "blue";
        }

        //加载画笔颜色
        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            blue.MouseLeftButtonDown += selectColor;
            yellow.MouseLeftButtonDown += selectColor;
            black.MouseLeftButtonDown += selectColor;
            pink.MouseLeftButtonDown += selectColor;

            paint.MouseMove += FingerMove;
            paint.MouseLeftButtonUp += FingerUp;
            paint.MouseLeftButtonDown += FingerDown;
        }

        //选择颜色方法
        private  void selectColor(object sender, MouseButtonEventArgs e)
        {
            // Each ellipse's Name doubles as the colour key, so a name must match one of the
            // strings tested in FingerMove.
            colour = ((Ellipse)sender).Name;
        }
        
        //画直线
        private void FingerMove(object sender, MouseEventArgs e)
        {
            if (draw)
            {
                point = e.GetPosition(paint);
                Line li = new Line();
                // A colour outside these four leaves Stroke unset, so the line is added to the
                // canvas but draws nothing.
                if (colour == "blue")
                    li.Stroke = new SolidColorBrush(Color.FromArgb(255, 41, 159, 227));
                else if (colour == "yellow")
                    li.Stroke = new SolidColorBrush(Color.FromArgb(255, 226, 228, 43));
                else if (colour == "black")
                    li.Stroke = new SolidColorBrush(Color.FromArgb(255, 42, 42, 42));
                else if (colour == "pink")
                    li.Stroke = new SolidColorBrush(Color.FromArgb(255, 228, 29, 180));
                // Example: with old_point (10,20), a move to (30,40) adds the segment
                // (30,40)–(10,20), and the next move starts from (30,40), so the segments chain
                // into one stroke.
                li.X1 = point.X;
                li.Y1 = point.Y;
                li.X2 = old_point.X;
                li.Y2 = old_point.Y;
                li.StrokeStartLineCap = PenLineCap.Round;
                li.StrokeEndLineCap = PenLineCap.Round;
                li.StrokeThickness = 15;
                li.Opacity = 0.5;
                paint.Children.Add(li);
            }
            // point only changes while drawing, so outside a stroke this just reassigns the last
            // recorded point.
            old_point = point;
        }

        //画线结束
        private void FingerUp(object sender, MouseButtonEventArgs e)
        {
            draw = false;
        }

        //落笔
        private void FingerDown(object sender, MouseButtonEventArgs e)
        {
            // Setting old_point to the press point stops the first segment from jumping from where
            // the previous stroke ended.
            point = e.GetPosition(paint);
            old_point = point;
            draw = true;
        }

        //清空画布
        private void btnDelete_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only the drawn lines are removed; colour and draw keep their current values.
            paint.Children.Clear();
        }
    }
}
