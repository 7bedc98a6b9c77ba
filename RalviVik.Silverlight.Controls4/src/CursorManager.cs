/*
 * Lets any FrameworkElement show either a built-in system pointer or a vector-drawn pointer,
 * chosen through the attached ID property. Setting ID runs OnIDPropertyChanged, which either sets
 * the element's own Cursor or builds a drawing with CreateControl and GetCursorCanvas and records
 * it in ActiveElements. Recording the drawing also hooks three mouse handlers onto the element.
 * MouseEnter hides the system pointer and puts the drawing on one shared Canvas hosted in one
 * shared Popup, MouseMove moves the drawing with the pointer, and MouseLeave removes it through
 * RemoveCursor. The Popup and Canvas are created lazily on the first MouseEnter or ShowCursor, and
 * a host Resized handler keeps the Canvas sized to the plugin content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Collections.Generic;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Static-only helper: all state lives in the static fields below and is shared by every
    /// element that uses the attached property.
    /// </summary>
    public class CursorManager
    {
        #region Private members
        /// <summary>
        /// The single popup that floats every drawn pointer above the application; it stays null
        /// until EnsurePopup runs, which the ID-change callback and RemoveCursor depend on.
        /// </summary>
        internal static Popup Popup;
        /// <summary>
        /// Popup's only child; each drawn pointer is a child of this Canvas, placed with
        /// Canvas.Top/Left in the same coordinates as MouseEventArgs.GetPosition(null).
        /// </summary>
        internal static Canvas AdornerLayer;

        /// <summary>
        /// Identifiers that GetCursorCanvas can draw; an ID is accepted only if it is here or is
        /// matched by IsSystemType.
        /// </summary>
        internal static List<string> IDs;
        /// <summary>
        /// Maps each element with a drawn pointer to its own ContentControl; every element gets a
        /// freshly built control, because one visual cannot have two parents on the layer. An
        /// element is in this map exactly while its mouse handlers are attached.
        /// </summary>
        internal static Dictionary<FrameworkElement, ContentControl> ActiveElements;
        #endregion

        #region public methods
        /// <summary>
        /// Attached string property with a null default; assigning it from XAML or SetID runs
        /// OnIDPropertyChanged, which applies the pointer at once.
        /// </summary>
        public static readonly DependencyProperty IDProperty =
            DependencyProperty.RegisterAttached("ID", typeof(string), typeof(CursorManager),
            new PropertyMetadata(new PropertyChangedCallback(OnIDPropertyChanged)));

        public static string GetID(DependencyObject d)
        {
            return (string)d.GetValue(IDProperty);
        }

        public static void SetID(DependencyObject d, string id)
        {
            d.SetValue(IDProperty, id);
        }

        /// <summary>
        /// Chooses among three outcomes for the new ID. An unknown non-empty string clears the
        /// pointer. A system name, or null/empty, sets element.Cursor directly. A custom name maps
        /// the element to a new drawn control. Example: SetID(el, "ZoomIn") maps el and hooks the
        /// mouse handlers; a later SetID(el, "Hand") sets Cursors.Hand, unhooks the handlers and
        /// drops the mapping.
        /// </summary>
        private static void OnIDPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;

            string newID = e.NewValue as string;
            // RemoveCursor reads AdornerLayer and Popup, which exist only after a first MouseEnter
            // or ShowCursor. Taking the old drawing off the layer before the mapping changes keeps
            // it from being left on screen with nothing able to remove it.
            if (Popup != null)
            {
                RemoveCursor(element);
            }       
            // IsValidID treats null and empty as valid (IsSystemType returns true for them), so
            // this branch is reached only by a non-empty string that is neither a system name nor
            // in IDs.
            if (!IsValidID(newID))
            {
                // Null makes the element inherit its parent's pointer again.
                element.Cursor = null;
                RemoveMouseEventHandlers(element);
              
                if (ActiveElements.ContainsKey(element))
                {
                    ActiveElements.Remove(element);
                }
            }
            else
            {
                Cursor safeType;
                // For null or empty, safeType comes back null, so the element reverts to its
                // inherited pointer by the same path as a named system cursor.
                if (IsSystemType(newID, out safeType))
                {
                    element.Cursor = safeType;
                    RemoveMouseEventHandlers(element);

                    if (ActiveElements.ContainsKey(element))
                    {
                        ActiveElements.Remove(element);
                    }
                }
                else
                {
                    // A new control is built even when the element is already mapped; the old one
                    // was already taken off the layer above, so replacing the entry is enough.
                    ContentControl ctrl = CreateControl(newID);
                    if (ActiveElements.ContainsKey(element))
                    {
                        // Handlers are already attached from the first assignment, so they are not
                        // added again; the new drawing shows on the next MouseEnter or ShowCursor,
                        // since MouseMove only repositions a control and never adds one to the
                        // layer.
                        ActiveElements[element] = ctrl;
                    }
                    else
                    {
                        ActiveElements.Add(element, ctrl);
                        // Handlers are attached only here, when the element first enters the map,
                        // so each handler is subscribed at most once per element.
                        AddMouseEventHandlers(element);
                    }
                }
            }
        }

        #endregion public methods

        #region Static Constructors
        /// <summary>
        /// Runs on first use of the class and needs Application.Current and its Host to exist at
        /// that moment, since it subscribes to the content Resized event.
        /// </summary>
        static CursorManager()
        {
            IDs = new List<string>();
            ActiveElements = new Dictionary<FrameworkElement, ContentControl>();

            //Add custom cursor identifiers here
            IDs.Add("SizeNWSE");
            // Every entry here has a matching branch in GetCursorCanvas; an ID added without one
            // falls through to that method's final branch.
            IDs.Add("SizeSWNE");
            IDs.Add("Link");
            IDs.Add("AddNode");
            IDs.Add("CrossHairs");
            IDs.Add("ZoomIn");
            IDs.Add("ZoomOut");
            IDs.Add("Move");
            // Keeps the shared layer as large as the plugin area so drawn pointers can be placed
            // anywhere in it; see OnContentResized.
            Application.Current.Host.Content.Resized += new EventHandler(OnContentResized);
        }


        /// <summary>
        /// Wraps the drawing in a Canvas inside a ContentControl. The ContentControl is what gets
        /// positioned on the layer, and the inner drawing's negative Margin shifts the artwork so
        /// its hotspot lands on the pointer position. Unknown or empty IDs return an empty
        /// ContentControl.
        /// </summary>
        private static ContentControl CreateControl(string id)
        {
            if (string.IsNullOrEmpty(id) ||
                  IDs == null ||
                !IDs.Contains(id))
                return new ContentControl();

            //Make a panel for all the stuff to go into. 
            Canvas cursorContainer = new Canvas();
            // Each call builds new shapes and brushes, so no two controls share visuals.
            Canvas helper = GetCursorCanvas(id);
            cursorContainer.Children.Add(helper);


            ContentControl cursor = new ContentControl() { Content =cursorContainer };
            return cursor;
        }
        #endregion
        #region internal static methods
        /// <summary>
        /// Builds the artwork for one ID on a fixed-size Canvas, then sets a Margin equal to minus
        /// the hotspot offset. Example: the Link canvas is 26x10 with Margin (-13,-5), so its
        /// centre (13,5) sits exactly at the Canvas.Left/Top the mouse handlers assign. Many
        /// coordinates end in .5 so that 1-pixel strokes fall on pixel centres and render sharp.
        /// </summary>
        private static Canvas GetCursorCanvas(string cursorId)
        {
            Canvas xaml = new Canvas();

            /*Attention: The Cursor must have its hotSpot in the top left corner, as that's how the cursor will be rendered. If not, we need to 
             * specify a Margin on the Canvas so that the HotSpot is in the top left corner*/

          
            if (cursorId == "Link")
            {
                #region LinkCursor
                // Three overlapping outlined ellipses at x = 6, 13 and 20 form the chain shape;
                // the wide middle-to-right spread sets the 26-pixel width.
                xaml.Width = 26;
                xaml.Height = 10;
                Ellipse ellipse = new Ellipse();
                ellipse.Stroke = new SolidColorBrush(Colors.Black);
                ellipse.StrokeThickness = 2;
                ellipse.Width = 10;
                ellipse.Height = 8;
                xaml.Children.Add(ellipse);
                Canvas.SetTop(ellipse, 1);
                Canvas.SetLeft(ellipse, 6);

                Ellipse ellipse2 = new Ellipse();
                ellipse2.Stroke = new SolidColorBrush(Colors.Black);
                ellipse2.StrokeThickness = 2;
                ellipse2.Width = 10;
                ellipse2.Height = 4;
                xaml.Children.Add(ellipse2);
                Canvas.SetTop(ellipse2, 3);
                Canvas.SetLeft(ellipse2, 13);

                Ellipse ellipse3 = new Ellipse();
                ellipse3.Stroke = new SolidColorBrush(Colors.Black);
                ellipse3.StrokeThickness = 2;
                ellipse3.Width = 10;
                ellipse3.Height = 8;
                xaml.Children.Add(ellipse3);
                Canvas.SetTop(ellipse3, 1);
                Canvas.SetLeft(ellipse3, 20);

                // Half of the 26x10 size, so the middle of the chain is the hotspot.
                xaml.Margin = new Thickness(-13, -5, 0, 0);

                #endregion
            }
            else if (cursorId == "SizeNWSE")
            {
                #region SizeNWSECursor
                xaml.Width = 16;
                xaml.Height = 16;
                var path = new Path();
                path.Stroke = new SolidColorBrush(Colors.Black);
                path.StrokeThickness = 1;
                path.Fill = new SolidColorBrush(Colors.White);
                var geometry = new PathGeometry();
                path.Data = geometry;
                var figure = new PathFigure();
                geometry.Figures.Add(figure);
                // Closed outline of a two-headed diagonal arrow from the top-left to the
                // bottom-right corner, filled white with a black edge.
                figure.StartPoint = new Point(.5, .5);
                figure.IsClosed = true;

                var seg = new PolyLineSegment();
                figure.Segments.Add(seg);
                seg.Points.Add(new Point(7.5, .5));
                seg.Points.Add(new Point(5, 3));
                seg.Points.Add(new Point(13, 11));
                seg.Points.Add(new Point(15.5, 8.5));
                seg.Points.Add(new Point(15.5, 15.5));
                seg.Points.Add(new Point(8.5, 15.5));
                seg.Points.Add(new Point(11, 13));
                seg.Points.Add(new Point(3, 5));
                seg.Points.Add(new Point(.5, 7.5));

                xaml.Children.Add(path);
                // Half of 16x16, so the centre of the arrow is the hotspot.
                xaml.Margin = new Thickness(-8, -8, 0, 0);
                #endregion
            }
            else if (cursorId == "SizeSWNE")
            {
                #region SizeSWNECursor
                xaml.Width = 16;
                xaml.Height = 16;
                var path = new Path();
                path.Stroke = new SolidColorBrush(Colors.Black);
                path.StrokeThickness = 1;
                path.Fill = new SolidColorBrush(Colors.White);
                var geometry = new PathGeometry();
                path.Data = geometry;
                var figure = new PathFigure();
                geometry.Figures.Add(figure);
                // Mirror image of SizeNWSE across the vertical axis: the arrow runs from the
                // top-right to the bottom-left corner.
                figure.StartPoint = new Point(15.5, .5);
                figure.IsClosed = true;

                var seg = new PolyLineSegment();
                figure.Segments.Add(seg);
                seg.Points.Add(new Point(15.5, 7.5));
                seg.Points.Add(new Point(13, 5));
                seg.Points.Add(new Point(5, 13));
                seg.Points.Add(new Point(7.5, 15.5));
                seg.Points.Add(new Point(.5, 15.5));
                seg.Points.Add(new Point(.5, 8.5));
                seg.Points.Add(new Point(3, 11));
                seg.Points.Add(new Point(11, 3));
                seg.Points.Add(new Point(8.5, .5));

                xaml.Children.Add(path);
                xaml.Margin = new Thickness(-8, -8, 0, 0);
                #endregion
            }
            else if (cursorId == "CrossHairs")
            {
                #region CrossHairs
                xaml.Width = 16;
                xaml.Height = 16;

                // Horizontal and vertical 1-pixel lines crossing at (7.5, 7.5), the point that the
                // -8 Margin below moves onto the pointer.
                Line hLine = new Line();
                hLine.Stroke = new SolidColorBrush(Colors.Black);
                hLine.StrokeThickness = 1;
                hLine.X1 = 1;
                hLine.Y1 = 7.5;
                hLine.X2 = 14;
                hLine.Y2 = 7.5;
                xaml.Children.Add(hLine);

                Line vLine = new Line();
                vLine.Stroke = new SolidColorBrush(Colors.Black);
                vLine.StrokeThickness = 1;
                vLine.X1 = 7.5;
                vLine.Y1 = 1;
                vLine.X2 = 7.5;
                vLine.Y2 = 14;
                xaml.Children.Add(vLine);

                xaml.Margin = new Thickness(-8, -8, 0, 0);
                #endregion
            }
            else if (cursorId == "Move")
            {
                #region Move
                // Same cross as CrossHairs, shortened by half a pixel at each end to leave room
                // for the four arrowheads.
                xaml.Width = 16;
                xaml.Height = 16;

                Line hLine = new Line();
                hLine.Stroke = new SolidColorBrush(Colors.Black);
                hLine.StrokeThickness = 1;
                hLine.X1 = 1.5;
                hLine.Y1 = 7.5;
                hLine.X2 = 13.5;
                hLine.Y2 = 7.5;
                xaml.Children.Add(hLine);

                Line vLine = new Line();
                vLine.Stroke = new SolidColorBrush(Colors.Black);
                vLine.StrokeThickness = 1;
                vLine.X1 = 7.5;
                vLine.Y1 = 1.5;
                vLine.X2 = 7.5;
                vLine.Y2 = 13.5;
                xaml.Children.Add(vLine);

                // Each of the four filled three-point figures is a small arrowhead at one tip of
                // the cross: up, right, down and left, in that order.
                var path1 = new Path();
                path1.Stroke = new SolidColorBrush(Colors.Black);
                path1.StrokeThickness = 1;
                path1.Fill = new SolidColorBrush(Colors.Black);
                var geometry1 = new PathGeometry();
                path1.Data = geometry1;
                var figure1 = new PathFigure();
                geometry1.Figures.Add(figure1);
                figure1.StartPoint = new Point(7.5, .5);
                figure1.IsClosed = true;

                var seg1 = new PolyLineSegment();
                figure1.Segments.Add(seg1);
                seg1.Points.Add(new Point(9.5, 2.5));
                seg1.Points.Add(new Point(5.5, 2.5));

                xaml.Children.Add(path1);

                var path2 = new Path();
                path2.Stroke = new SolidColorBrush(Colors.Black);
                path2.StrokeThickness = 1;
                path2.Fill = new SolidColorBrush(Colors.Black);
                var geometry2 = new PathGeometry();
                path2.Data = geometry2;
                var figure2 = new PathFigure();
                geometry2.Figures.Add(figure2);
                figure2.StartPoint = new Point(14.5, 7.5);
                figure2.IsClosed = true;

                var seg2 = new PolyLineSegment();
                figure2.Segments.Add(seg2);
                seg2.Points.Add(new Point(12.5, 9.5));
                seg2.Points.Add(new Point(12.5, 5.5));

                xaml.Children.Add(path2);

                var path3 = new Path();
                path3.Stroke = new SolidColorBrush(Colors.Black);
                path3.StrokeThickness = 1;
                path3.Fill = new SolidColorBrush(Colors.Black);
                var geometry3 = new PathGeometry();
                path3.Data = geometry3;
                var figure3 = new PathFigure();
                geometry3.Figures.Add(figure3);
                figure3.StartPoint = new Point(7.5, 14.5);
                figure3.IsClosed = true;

                var seg3 = new PolyLineSegment();
                figure3.Segments.Add(seg3);
                seg3.Points.Add(new Point(5.5, 12.5));
                seg3.Points.Add(new Point(9.5, 12.5));

                xaml.Children.Add(path3);

                var path4 = new Path();
                path4.Stroke = new SolidColorBrush(Colors.Black);
                path4.StrokeThickness = 1;
                path4.Fill = new SolidColorBrush(Colors.Black);
                var geometry4 = new PathGeometry();
                path4.Data = geometry4;
                var figure4 = new PathFigure();
                geometry4.Figures.Add(figure4);
                figure4.StartPoint = new Point(.5, 7.5);
                figure4.IsClosed = true;

                var seg4 = new PolyLineSegment();
                figure4.Segments.Add(seg4);
                seg4.Points.Add(new Point(2.5, 5.5));
                seg4.Points.Add(new Point(2.5, 9.5));

                xaml.Children.Add(path4);

                // Centres the 16x16 cross on the pointer.
                xaml.Margin = new Thickness(-8, -8, 0, 0);
                #endregion
            }
            else if (cursorId == "ZoomOut")
            {
                #region ZoomOut
                xaml.Width = 16;
                xaml.Height = 16;
                // Closed four-point figure at the bottom-right, drawn first so the lens drawn next
                // overlaps it; together they make the magnifier handle.
                var magInner = new Path();
                magInner.Stroke = new SolidColorBrush(Colors.Black);
                magInner.StrokeThickness = 1;
                magInner.Fill = new SolidColorBrush(Colors.White);
                var geometry = new PathGeometry();
                magInner.Data = geometry;
                var figure = new PathFigure();
                geometry.Figures.Add(figure);
                figure.StartPoint = new Point(15.5, 15.5);
                figure.IsClosed = true;

                var seg = new PolyLineSegment();
                figure.Segments.Add(seg);
                seg.Points.Add(new Point(15.5, 13.5));
                seg.Points.Add(new Point(10, 8));
                seg.Points.Add(new Point(8, 10));
                seg.Points.Add(new Point(13.5, 15.5));

                xaml.Children.Add(magInner);

                Ellipse circle = new Ellipse();
                circle.Stroke = new SolidColorBrush(Colors.Black);
                circle.StrokeThickness = 1;
                // The lens stays white out to 30% of its radius and then shades toward the sky
                // blue at the rim; the stops are added out of offset order but each carries its
                // own offset.
                var radialBrush = new RadialGradientBrush();
                var skyBlue = new GradientStop();
                skyBlue.Color = Color.FromArgb(0xFF, 0x87, 0xCE, 0xEB);
                skyBlue.Offset = 1;
                radialBrush.GradientStops.Add(skyBlue);
                var gs2 = new GradientStop();
                gs2.Color = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
                gs2.Offset = 0.3;
                radialBrush.GradientStops.Add(gs2);
                var gs3 = new GradientStop();
                gs3.Color = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
                gs3.Offset = 0;
                radialBrush.GradientStops.Add(gs3);

                circle.Fill = radialBrush;
                // A 12x12 lens at the canvas origin, so its centre is (6,6).
                circle.Height = 12;
                circle.Width = 12;
                xaml.Children.Add(circle);

                // A 2-pixel bar across the lens centre is the minus sign; ZoomIn adds a vertical
                // bar to make a plus.
                Line hLine = new Line();
                hLine.Stroke = new SolidColorBrush(Colors.Black);
                hLine.StrokeThickness = 2;
                hLine.X1 = 2;
                hLine.Y1 = 6;
                hLine.X2 = 10;
                hLine.Y2 = 6;
                xaml.Children.Add(hLine);
                // Moves the lens centre (6,6), not the 16x16 canvas centre, onto the pointer.
                xaml.Margin = new Thickness(-6, -6, 0, 0);
                #endregion
            }
            else if (cursorId == "ZoomIn")
            {
                #region ZoomIn
                xaml.Width = 16;
                xaml.Height = 16;
                var magInner = new Path();
                magInner.Stroke = new SolidColorBrush(Colors.Black);
                magInner.StrokeThickness = 1;
                magInner.Fill = new SolidColorBrush(Colors.White);
                var geometry = new PathGeometry();
                magInner.Data = geometry;
                var figure = new PathFigure();
                geometry.Figures.Add(figure);
                figure.StartPoint = new Point(15.5, 15.5);
                figure.IsClosed = true;

                var seg = new PolyLineSegment();
                figure.Segments.Add(seg);
                seg.Points.Add(new Point(15.5, 13.5));
                seg.Points.Add(new Point(10, 8));
                seg.Points.Add(new Point(8, 10));
                seg.Points.Add(new Point(13.5, 15.5));

                xaml.Children.Add(magInner);

                Ellipse circle = new Ellipse();
                circle.Stroke = new SolidColorBrush(Colors.Black);
                circle.StrokeThickness = 1;
                var radialBrush = new RadialGradientBrush();
                var skyBlue = new GradientStop();
                skyBlue.Color = Color.FromArgb(0xFF, 0x87, 0xCE, 0xEB);
                skyBlue.Offset = 1;
                radialBrush.GradientStops.Add(skyBlue);
                var gs2 = new GradientStop();
                gs2.Color = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
                gs2.Offset = 0.3;
                radialBrush.GradientStops.Add(gs2);
                var gs3 = new GradientStop();
                gs3.Color = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
                gs3.Offset = 0;
                radialBrush.GradientStops.Add(gs3);

                circle.Fill = radialBrush;
                circle.Height = 12;
                circle.Width = 12;
                xaml.Children.Add(circle);

                Line hLine = new Line();
                hLine.Stroke = new SolidColorBrush(Colors.Black);
                hLine.StrokeThickness = 2;
                hLine.X1 = 2;
                hLine.Y1 = 6;
                hLine.X2 = 10;
                hLine.Y2 = 6;
                xaml.Children.Add(hLine);

                // Vertical bar through (6,6) that turns the minus into a plus.
                Line vLine = new Line();
                vLine.Stroke = new SolidColorBrush(Colors.Black);
                vLine.StrokeThickness = 2;
                vLine.X1 = 6;
                vLine.Y1 = 2;
                vLine.X2 = 6;
                vLine.Y2 = 10;
                xaml.Children.Add(vLine);

                // Same lens-centred hotspot as ZoomOut.
                xaml.Margin = new Thickness(-6, -6, 0, 0);
                #endregion
            }
            else if (cursorId == "AddNode")
            {
                #region InsertHand
                xaml.Width = 16;
                xaml.Height = 16;

                var path = new Path();
                path.Stroke = new SolidColorBrush(Colors.Black);
                path.StrokeThickness = 1;
                path.Fill = new SolidColorBrush(Colors.White);
                var geometry = new PathGeometry();
                path.Data = geometry;
                var figure = new PathFigure();
                geometry.Figures.Add(figure);
                // Arrow-shaped outline whose tip is at (.5,.5); a small white rectangle is then
                // drawn at its lower right.
                figure.StartPoint = new Point(.5, .5);
                figure.IsClosed = true;

                var seg = new PolyLineSegment();
                figure.Segments.Add(seg);

                seg.Points.Add(new Point(8.5, 8.5));
                seg.Points.Add(new Point(5.5, 8.5));
                seg.Points.Add(new Point(5.5, 9.5));
                seg.Points.Add(new Point(6.5, 10.5));
                seg.Points.Add(new Point(6.5, 11.5));
                seg.Points.Add(new Point(5.5, 12.5));
                seg.Points.Add(new Point(4.5, 12.5));
                seg.Points.Add(new Point(3.5, 11.5));
                seg.Points.Add(new Point(3.5, 10.5));
                seg.Points.Add(new Point(2.5, 9.5));
                seg.Points.Add(new Point(.5, 11.5));

                xaml.Children.Add(path);
                var rect = new Rectangle();
                rect.Stroke = new SolidColorBrush(Colors.Black);
                rect.StrokeThickness = 1;
                rect.Fill = new SolidColorBrush(Colors.White);
                rect.Width = 8;
                rect.Height = 6;
                xaml.Children.Add(rect);
                Canvas.SetLeft(rect, 8);
                Canvas.SetTop(rect, 10);

                // Zero Margin: the arrow tip at the top-left corner is already the hotspot.
                xaml.Margin = new Thickness(0, 0, 0, 0);
                #endregion
            }
            else
            {
                #region HandCursor
                // Red-filled arrow reached by an ID that is listed in IDs but has no branch above;
                // none of the current IDs reach it.
                xaml.Width = 21;
                xaml.Height = 21;
                var path = new Path();
                path.Stroke = new SolidColorBrush(Colors.Black);
                path.StrokeThickness = 1;
                path.Fill = new SolidColorBrush(Colors.Red);
                var geometry = new PathGeometry();
                path.Data = geometry;
                var figure = new PathFigure();
                geometry.Figures.Add(figure);
                figure.StartPoint = new Point(5.5, 0.5);
                figure.IsClosed = true;

                var seg = new PolyLineSegment();
                figure.Segments.Add(seg);
                seg.Points.Add(new Point(16.5, 11.5));
                seg.Points.Add(new Point(12.5, 11.5));
                seg.Points.Add(new Point(12.5, 12.5));
                seg.Points.Add(new Point(15.5, 19.5));
                seg.Points.Add(new Point(14.5, 20.5));
                seg.Points.Add(new Point(13.5, 20.5));
                seg.Points.Add(new Point(9.5, 12.5));
                seg.Points.Add(new Point(5.5, 16.5));

                xaml.Children.Add(path);

                // Shifts left by 5 so the arrow tip near (5.5, 0.5) sits on the pointer.
                xaml.Margin = new Thickness(-5, 0, 0, 0);
                #endregion
            }

            return xaml;
        }

        /// <summary>
        /// True for system names, for null or empty (via IsSystemType), and for custom IDs in the
        /// list; false for anything else.
        /// </summary>
        private static bool IsValidID(string id)
        {
            Cursor safeType;
            if (IsSystemType(id, out safeType))
                return true;

            return IDs.Contains(id);

        }

        /// <summary>
        /// Maps accepted names to built-in cursors. Some names differ from the cursor used:
        /// "Eraser" gives Cursors.Cross and "Stylus" gives Cursors.Pen. Null or empty returns true
        /// with cursor left null, which callers use to mean inherit the parent's pointer.
        /// </summary>
        private static bool IsSystemType(string id, out Cursor cursor)
        {
            cursor = null;
            if (string.IsNullOrEmpty(id)) return true;
            switch (id)
            {
                case "Arrow": cursor = Cursors.Arrow;
                    return true;
                case "Eraser": cursor = Cursors.Cross;
                    return true;
                case "Hand": cursor = Cursors.Hand;
                    return true;
                case "IBeam": cursor = Cursors.IBeam;
                    return true;
                case "None": cursor = Cursors.None;
                    return true;
                case "SizeNS": cursor = Cursors.SizeNS;
                    return true;
                case "SizeWE": cursor = Cursors.SizeWE;
                    return true;
                case "Stylus": cursor = Cursors.Pen;
                    return true;
                case "Wait": cursor = Cursors.Wait;
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// Follows plugin resizes. Before the layer exists there is nothing to resize, and
        /// EnsurePopup reads the current size itself when it builds the layer.
        /// </summary>
        private static void OnContentResized(object sender, EventArgs e)
        {
            if (AdornerLayer != null)
            {
                AdornerLayer.Width = Application.Current.Host.Content.ActualWidth;
                AdornerLayer.Height = Application.Current.Host.Content.ActualHeight;
            }
        }

        /// <summary>
        /// Builds the layer and popup together whenever either is missing. Both are hit-test
        /// invisible, so a drawing under the pointer never takes mouse input from the element
        /// beneath it.
        /// </summary>
        private static void EnsurePopup()
        {
            if (Popup == null || AdornerLayer == null)
            {
                AdornerLayer = new Canvas();
                AdornerLayer.IsHitTestVisible = false;
                // Sized from the host content's current actual size; later changes arrive through
                // OnContentResized.
                AdornerLayer.Width = Application.Current.Host.Content.ActualWidth;
                AdornerLayer.Height = Application.Current.Host.Content.ActualHeight;

                Popup = new Popup();
                Popup.IsHitTestVisible = false;
                Popup.Child = AdornerLayer;
            }

        }

        private static void AddMouseEventHandlers(FrameworkElement element)
        {
            element.MouseEnter += new MouseEventHandler(OnElementMouseEnter);
            element.MouseMove += new MouseEventHandler(OnElementMouseMove);
            element.MouseLeave += new MouseEventHandler(OnElementMouseLeave);
        }

        /// <summary>
        /// Subtracting a handler that was never added does nothing, so this can run for elements
        /// that never had a drawn pointer.
        /// </summary>
        private static void RemoveMouseEventHandlers(FrameworkElement element)
        {
            element.MouseEnter -= new MouseEventHandler(OnElementMouseEnter);
            element.MouseMove -= new MouseEventHandler(OnElementMouseMove);
            element.MouseLeave -= new MouseEventHandler(OnElementMouseLeave);
        }

        /// <summary>
        /// Shows the drawn pointer without a mouse event, so the control keeps its last
        /// Canvas.Top/Left, or the layer's top-left corner if it was never placed. The sender must
        /// be a FrameworkElement; one that is not in ActiveElements is ignored.
        /// </summary>
        public static void ShowCursor(object sender)
        {
            OnElementMouseEnter(sender, null);
        }

        /// <summary>
        /// Shows this element's drawing: the popup is built if needed, the system pointer is
        /// hidden, and the control is added to the layer once and placed at the pointer.
        /// </summary>
        private static void OnElementMouseEnter(object sender, MouseEventArgs e)
        {
            FrameworkElement smallone = sender as FrameworkElement;
            if (ActiveElements.ContainsKey(smallone))
            {
                ContentControl cc = ActiveElements[smallone];

                EnsurePopup();

                // Hides the system pointer only over this element, so the drawing is the only
                // pointer visible while inside it.
                smallone.Cursor = Cursors.None;
                if (!AdornerLayer.Children.Contains(cc))
                {
                    AdornerLayer.Children.Add(cc);
                }

                if (e != null)
                {
                    // A null relative element gives plugin-root coordinates, which match the
                    // layer's coordinates because the popup's child begins at the root origin.
                    Point po = e.GetPosition(null);
                    Canvas.SetTop(cc, po.Y);
                    Canvas.SetLeft(cc, po.X);
                }

                // Opening an already open popup has no further effect, so several elements can
                // share it.
                Popup.IsOpen = true;
            }
        }

        /// <summary>
        /// Moves this element's control to follow the pointer. The handler is attached only while
        /// the element is in ActiveElements, which keeps the indexer lookup valid.
        /// </summary>
        private static void OnElementMouseMove(object sender, MouseEventArgs e)
        {
            FrameworkElement smallone = sender as FrameworkElement;


            ContentControl cc = ActiveElements[smallone];

            Point po = e.GetPosition(null);
            Canvas.SetTop(cc, po.Y);
            Canvas.SetLeft(cc, po.X);
        }

        private static void OnElementMouseLeave(object sender, MouseEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            // Leaving the element puts its inherited system pointer back and may close the shared
            // popup.
            RemoveCursor(element);
        }

        /// <summary>
        /// Hides the drawn pointer and gives the element back its inherited system pointer. The
        /// popup is closed only when no other drawn pointer remains on it. This relies on Popup and
        /// AdornerLayer already existing, so callers check Popup first or come in from MouseLeave
        /// after a MouseEnter has built them.
        /// </summary>
        private static void RemoveCursor(FrameworkElement element)
        {
            ContentControl cc = null;
            if (ActiveElements.ContainsKey(element))
            {
                cc = ActiveElements[element];
                if (AdornerLayer.Children.Contains(cc))
                {
                    AdornerLayer.Children.Remove(cc);
                }
            }
            // Set even when the element had no drawing, so a system pointer set through ID is also
            // cleared here.
            element.Cursor = null;
            if (AdornerLayer.Children.Count == 0)
            {
                Popup.IsOpen = false;
            }
        }
        #endregion
    }



}
