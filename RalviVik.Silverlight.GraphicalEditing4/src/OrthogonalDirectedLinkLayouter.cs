/*
 * Computes an orthogonal route for one link view and writes it into the view's path figures and
 * end symbols. Layout runs the steps in order. GetBasePath picks a corner sequence from the
 * configured outgoing and incoming directions. EnsureLinkDistances then shifts inner segments away
 * from parallel segments of the other links in the same GraphView. ClipPathForward and
 * ClipPathBackward trim the route to the viewport when the target's host type is
 * DrawingHostType.ExternalNode, and the resulting points fill the LineSegments of the primary,
 * secondary and mouse-sensitive figures. Every routing choice reads the shared definition. Spacing
 * reads the figures the other link views currently hold, so the order in which links are laid out
 * affects the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace RalviVik.Silverlight.GraphicalEditing4
{
  /// <summary>
  /// Implements ILinkLayouter with routes built from axis-aligned segments. Its only field is the
  /// definition, so one instance holds no state from one link to the next.
  /// </summary>
  public class OrthogonalDirectedLinkLayouter :ILinkLayouter
  {
    /// <summary>
    /// Routing settings read on every call: the two directions, the minimum stub lengths, the
    /// link-to-link distances, the translation limits and the preferred translation directions.
    /// </summary>
    private OrthogonalDirectedLinkLayouterDefinition definition;
    /// <summary>
    /// Stores the settings that every layout step later reads through Definition.
    /// </summary>
    public OrthogonalDirectedLinkLayouter(OrthogonalDirectedLinkLayouterDefinition definition)
    {
      this.definition = definition;
    }
    /// <summary>
    /// Builds the unspaced route as a list that starts with startPoint and ends with endPoint,
    /// holding two to six points. It switches on OutgoingDirection and then on IncomingDirection,
    /// and within each pair chooses a shape by comparing the stub points baseStart and baseEnd.
    /// linkView is not read here. When either direction is not one of the four compass cases, no
    /// branch adds anything and the returned list is empty.
    /// </summary>
    private List<Point> GetBasePath(LinkView linkView,  Point startPoint, Point endPoint)
    {
      List<Point> basePath = new List<Point>();
      // baseStart is derived from startPoint, OutgoingDirection and OutgoingSegmentMinLength, and
      // baseEnd from endPoint, IncomingDirection and IncomingSegmentMinLength with the extra true
      // flag. Every decision below compares these two stub points, and many routes pass through
      // them.
      Point baseStart = Trigonometry.CalculatePoint(startPoint, this.Definition.OutgoingDirection, this.Definition.OutgoingSegmentMinLength);
      Point baseEnd = Trigonometry.CalculatePoint(endPoint, this.Definition.IncomingDirection, this.Definition.IncomingSegmentMinLength, true);
      // Sixteen direction pairs are handled, four inner cases under each of the four outer ones,
      // and every case ends in break.
      switch (this.Definition.OutgoingDirection)
      {
        case OrthogonalDirection.North:
          switch (this.Definition.IncomingDirection)
          {
            // North out, North in: the shape is picked by whether the stubs share an X and by the
            // order of their Y values.
            case OrthogonalDirection.North:
              // When the stubs share an X, the anchors' own Y values decide between a direct
              // two-point link and a four-point route through both stubs.
              if (baseStart.X == baseEnd.X)
              {
                if (endPoint.Y <= startPoint.Y)
                {
                  // links überlappen sich, der Zielübergang wird unterhalb der Quelle geführt
                  basePath.Add(startPoint);
                  basePath.Add(endPoint);
                }
                else
                {
                  // links sind ausgerichtet, man kann direkt nach oben zum Ziel
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseEnd.Y > baseStart.Y)
                {
                  // Zielübergang muss über die Quelle geführt werden
                  double x = startPoint.X + (endPoint.X - startPoint.X) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(new Point(x, baseStart.Y));
                  basePath.Add(new Point(x, baseEnd.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                {
                  // das ist das Standardrouting
                  double y = baseEnd.Y + (baseStart.Y - baseEnd.Y) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(startPoint.X, y));
                  basePath.Add(new Point(endPoint.X, y));
                  basePath.Add(endPoint);
                }
              break;
            // North out, East in: when baseStart.Y >= baseEnd.Y, a single corner at (baseStart.X,
            // baseEnd.Y) is enough if baseEnd.X >= baseStart.X. Otherwise the route steps across
            // on the Y midway between the stubs and enters through baseEnd.
            case OrthogonalDirection.East:
              if (baseStart.Y >= baseEnd.Y)
              {
                if (baseEnd.X >= baseStart.X)
                {
                  // der Eingang ist rechts und unterhalb des Ausgangs
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseStart.X, baseEnd.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  // Midway Y between the stubs; for example, baseStart.Y 200 and baseEnd.Y 120
                  // give 160.
                  double y = baseStart.Y - (baseStart.Y - baseEnd.Y) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseStart.X, y));
                  basePath.Add(new Point(baseEnd.X, y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if  (baseStart.X == baseEnd.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                  if (baseStart.X > baseEnd.X)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    basePath.Add(new Point(baseEnd.X, baseStart.Y));
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
                  else
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    // The last corner (x, baseEnd.Y) connects straight to endPoint, so baseEnd
                    // itself is not in this path.
                    double x = baseStart.X + (baseEnd.X - baseStart.X) / 2;
                    basePath.Add(new Point(x, baseStart.Y));
                    basePath.Add(new Point(x, baseEnd.Y));
                    basePath.Add(endPoint);
                  }
              break;
            // North out, South in: stubs with equal X give a three-point path through one stub,
            // chosen by which anchor has the larger Y. Otherwise there is a single corner, at
            // (endPoint.X, baseStart.Y) when baseEnd.Y is larger, or at (startPoint.X, baseEnd.Y).
            case OrthogonalDirection.South:
              if (baseStart.X == baseEnd.X)
              {
                if (endPoint.Y >= startPoint.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseEnd.Y > baseStart.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(new Point(endPoint.X, baseStart.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(startPoint.X, baseEnd.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              break;
            // North out, West in: the one-corner route at (baseStart.X, baseEnd.Y) needs baseEnd.X
            // strictly smaller than baseStart.X. When baseStart.Y < baseEnd.Y, the aligned,
            // one-corner and midway-X cases follow in the same order as for East, with the X
            // comparisons reversed.
            case OrthogonalDirection.West:
              if (baseStart.Y >= baseEnd.Y)
              {
                if (baseEnd.X < baseStart.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseStart.X, baseEnd.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  double y = baseEnd.Y + (baseStart.Y - baseEnd.Y) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseStart.X, y));
                  basePath.Add(new Point(baseEnd.X, y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseStart.X == baseEnd.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                  if (baseStart.X < baseEnd.X)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    basePath.Add(new Point(baseEnd.X, baseStart.Y));
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
                  else
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    // Midway X between the stubs; for example, baseEnd.X 40 and baseStart.X 120
                    // give 80.
                    double x = baseEnd.X + (baseStart.X - baseEnd.X) / 2;
                    basePath.Add(new Point(x, baseStart.Y));
                    basePath.Add(new Point(x, baseEnd.Y));
                    basePath.Add(endPoint);
                  }
              break;
          }
          break;
        case OrthogonalDirection.East:
          switch (this.Definition.IncomingDirection)
          {
            // East out, North in: with the target stub at an equal or larger X, one corner at
            // (baseEnd.X, baseStart.Y) is used when baseEnd.Y <= baseStart.Y. Otherwise the route
            // jogs at the X midway between the stubs and enters through baseEnd.
            case OrthogonalDirection.North:
              if (baseStart.X <= baseEnd.X)
              {
                if (baseEnd.Y <= baseStart.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseEnd.X, baseStart.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  double x = baseStart.X + (baseEnd.X - baseStart.X) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(x, baseStart.Y));
                  basePath.Add(new Point(x, baseEnd.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseStart.Y == baseEnd.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                  if (baseStart.Y < baseEnd.Y)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    basePath.Add(new Point(baseStart.X, baseEnd.Y));
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
                  else
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    double y = baseEnd.Y + (baseStart.Y - baseEnd.Y) / 2;
                    basePath.Add(new Point(baseStart.X, y));
                    basePath.Add(new Point(baseEnd.X, y));
                    basePath.Add(endPoint);
                  }
              break;
            // East out, East in: when the stubs share a Y, the anchors are joined directly if
            // endPoint.X >= startPoint.X, and through both stubs otherwise. A target stub at a
            // smaller X forces a six-point loop, and any other position turns twice on the X
            // midway between the stubs without visiting them.
            case OrthogonalDirection.East:
              if (baseStart.Y == baseEnd.Y)
              {
                if (endPoint.X >= startPoint.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseEnd.X < baseStart.X)
                {
                  // This midway is taken between the anchors, not the stubs; for example,
                  // startPoint.Y 100 and endPoint.Y 260 give y 180.
                  double y = startPoint.Y + (endPoint.Y - startPoint.Y) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(new Point(baseStart.X, y));
                  basePath.Add(new Point(baseEnd.X, y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                {
                  double x = baseStart.X + (baseEnd.X - baseStart.X) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(x, startPoint.Y));
                  basePath.Add(new Point(x, endPoint.Y));
                  basePath.Add(endPoint);
                }
              break;
            // East out, South in: the single corner (baseEnd.X, baseStart.Y) needs baseEnd.Y >
            // baseStart.Y. When the target stub lies at a smaller X, a larger source-stub Y adds
            // the corner (baseStart.X, baseEnd.Y), and a smaller one jogs along the midway Y.
            case OrthogonalDirection.South:
              if (baseStart.X <= baseEnd.X)
              {
                if (baseEnd.Y > baseStart.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseEnd.X, baseStart.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  double x = baseStart.X + (baseEnd.X - baseStart.X) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(x, baseStart.Y));
                  basePath.Add(new Point(x, baseEnd.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseStart.Y == baseEnd.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                  if (baseStart.Y > baseEnd.Y)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    basePath.Add(new Point(baseStart.X, baseEnd.Y));
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
                  else
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    double y = baseStart.Y + (baseEnd.Y - baseStart.Y) / 2;
                    basePath.Add(new Point(baseStart.X, y));
                    basePath.Add(new Point(baseEnd.X, y));
                    basePath.Add(endPoint);
                  }
              break;
            // East out, West in: when the stubs share a Y, the three-point route passes through
            // one of the two stubs. Otherwise a target stub at a larger X gets the corner
            // (baseEnd.X, startPoint.Y) followed by baseEnd, and any other position goes through
            // baseStart and turns at (baseStart.X, endPoint.Y).
            case OrthogonalDirection.West:
              if (baseStart.Y == baseEnd.Y)
              {
                if (endPoint.X < startPoint.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseEnd.X > baseStart.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseEnd.X, startPoint.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(new Point(baseStart.X, endPoint.Y));
                  basePath.Add(endPoint);
                }
              break;
          }
          break;
        // South out, North in: stubs with equal X give three points, through baseEnd when
        // endPoint.Y >= startPoint.Y and through baseStart otherwise. Otherwise one corner is
        // used, at (startPoint.X, baseEnd.Y) when the target stub has the larger Y, or at
        // (endPoint.X, baseStart.Y).
        case OrthogonalDirection.South:
          switch (this.Definition.IncomingDirection)
          {
            case OrthogonalDirection.North:
              if (baseStart.X == baseEnd.X)
              {
                if (endPoint.Y >= startPoint.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseEnd.Y > baseStart.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(startPoint.X, baseEnd.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(new Point(endPoint.X, baseStart.Y));
                  basePath.Add(endPoint);
                }
              break;
            // South out, East in: when baseStart.Y <= baseEnd.Y, the single corner (baseStart.X,
            // baseEnd.Y) serves a target stub at an equal or larger X, and any other position jogs
            // on the midway Y. A larger source-stub Y uses the aligned, one-corner or midway-X
            // routes.
            case OrthogonalDirection.East:
              if (baseStart.Y <= baseEnd.Y)
              {
                if (baseEnd.X >= baseStart.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseStart.X, baseEnd.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  double y = baseStart.Y + (baseEnd.Y - baseStart.Y) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseStart.X, y));
                  basePath.Add(new Point(baseEnd.X, y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseStart.X == baseEnd.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                  if (baseStart.X > baseEnd.X)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    basePath.Add(new Point(baseEnd.X, baseStart.Y));
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
                  else
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    double x = baseStart.X + (baseEnd.X - baseStart.X) / 2;
                    basePath.Add(new Point(x, baseStart.Y));
                    basePath.Add(new Point(x, baseEnd.Y));
                    basePath.Add(endPoint);
                  }
              break;
            // South out, South in: stubs with equal X join the anchors directly when endPoint.Y >=
            // startPoint.Y, and through both stubs otherwise. A target stub with a smaller Y takes
            // the six-point loop at the X midway between the anchors, and any other case turns on
            // the Y midway between the stubs.
            case OrthogonalDirection.South:
              if (baseStart.X == baseEnd.X)
              {
                if (endPoint.Y >= startPoint.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseEnd.Y < baseStart.Y)
                {
                  double x = startPoint.X + (endPoint.X - startPoint.X) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(new Point(x, baseStart.Y));
                  basePath.Add(new Point(x, baseEnd.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                {
                  double y = baseStart.Y + (baseEnd.Y - baseStart.Y) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(startPoint.X, y));
                  basePath.Add(new Point(endPoint.X, y));
                  basePath.Add(endPoint);
                }
              break;
            // South out, West in: when baseStart.Y >= baseEnd.Y, the route always goes through
            // baseStart and then continues through baseEnd, a corner at (baseEnd.X, baseStart.Y),
            // or a midway-X jog. At a smaller source-stub Y, the corner (baseStart.X, baseEnd.Y)
            // needs baseStart.X >= baseEnd.X; otherwise a midway-Y jog enters through baseEnd.
            case OrthogonalDirection.West:
              if (baseStart.Y >= baseEnd.Y)
              {
                if (baseEnd.X == baseStart.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                  if (baseEnd.X > baseStart.X)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    basePath.Add(new Point(baseEnd.X, baseStart.Y));
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
                  else
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    double x = baseEnd.X + (baseStart.X - baseEnd.X) / 2;
                    basePath.Add(new Point(x, baseStart.Y));
                    basePath.Add(new Point(x, baseEnd.Y));
                    basePath.Add(endPoint);
                  }
              }
              else
                  if (baseStart.X >= baseEnd.X)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(new Point(baseStart.X, baseEnd.Y));
                    basePath.Add(endPoint);
                  }
                  else
                  {
                    basePath.Add(startPoint);
                    double y = baseStart.Y + (baseEnd.Y - baseStart.Y) / 2;
                    basePath.Add(new Point(baseStart.X, y));
                    basePath.Add(new Point(baseEnd.X, y));
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
              break;
          }
          break;
        case OrthogonalDirection.West:
          switch (this.Definition.IncomingDirection)
          {
            // West out, North in: a target stub at an equal or smaller X gets the corner
            // (baseEnd.X, baseStart.Y) when baseEnd.Y <= baseStart.Y, and a midway-X jog through
            // baseEnd otherwise. A stub at a larger X uses the aligned, one-corner or midway-Y
            // routes.
            case OrthogonalDirection.North:
              if (baseEnd.X <= baseStart.X)
              {
                if (baseEnd.Y <= baseStart.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseEnd.X, baseStart.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  // For example, baseEnd.X 60 and baseStart.X 140 put the vertical jog at X 100.
                  double x = baseEnd.X + (baseStart.X - baseEnd.X) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(x, baseStart.Y));
                  basePath.Add(new Point(x, baseEnd.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                  if (baseStart.Y == baseEnd.Y)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
                  else
                    if (baseStart.Y < baseEnd.Y)
                    {
                      basePath.Add(startPoint);
                      basePath.Add(baseStart);
                      basePath.Add(new Point(baseStart.X, baseEnd.Y));
                      basePath.Add(baseEnd);
                      basePath.Add(endPoint);
                    }
                    else
                    {
                      basePath.Add(startPoint);
                      basePath.Add(baseStart);
                      double y = baseEnd.Y + (baseStart.Y - baseEnd.Y) / 2;
                      basePath.Add(new Point(baseStart.X, y));
                      basePath.Add(new Point(baseEnd.X, y));
                      basePath.Add(endPoint);
                    }
              break;
            // West out, East in: when the stubs share a Y, the three-point route passes through
            // one of the stubs. Otherwise a target stub at a larger X turns at (baseStart.X,
            // endPoint.Y) after baseStart, and any other position turns at (baseEnd.X,
            // startPoint.Y) before baseEnd.
            case OrthogonalDirection.East:
              if (baseStart.Y == baseEnd.Y)
              {
                if (endPoint.X > startPoint.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseEnd.X > baseStart.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(new Point(baseStart.X, endPoint.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseEnd.X, startPoint.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              break;
            // West out, South in: a target stub at an equal or smaller X takes the corner
            // (baseEnd.X, baseStart.Y) when baseEnd.Y >= baseStart.Y, and a midway-X jog
            // otherwise. A target stub at a larger X is handled by the aligned, one-corner and
            // midway-Y cases.
            case OrthogonalDirection.South:
              if (baseStart.X >= baseEnd.X)
              {
                if (baseEnd.Y >= baseStart.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(new Point(baseEnd.X, baseStart.Y));
                  basePath.Add(endPoint);
                }
                else
                {
                  double x = baseEnd.X + (baseStart.X - baseEnd.X) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(x, baseStart.Y));
                  basePath.Add(new Point(x, baseEnd.Y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseStart.Y == baseEnd.Y)
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                  if (baseStart.Y > baseEnd.Y)
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    basePath.Add(new Point(baseStart.X, baseEnd.Y));
                    basePath.Add(baseEnd);
                    basePath.Add(endPoint);
                  }
                  else
                  {
                    basePath.Add(startPoint);
                    basePath.Add(baseStart);
                    double y = baseStart.Y + (baseEnd.Y - baseStart.Y) / 2;
                    basePath.Add(new Point(baseStart.X, y));
                    basePath.Add(new Point(baseEnd.X, y));
                    basePath.Add(endPoint);
                  }
              break;
            // West out, West in: when the stubs share a Y, the anchors are joined directly if
            // endPoint.X <= startPoint.X, and through both stubs otherwise. A target stub at a
            // larger X takes the six-point loop on the Y midway between the anchors, and anything
            // else turns twice on the X midway between the stubs.
            case OrthogonalDirection.West:
              if (baseStart.Y == baseEnd.Y)
              {
                if (endPoint.X <= startPoint.X)
                {
                  basePath.Add(startPoint);
                  basePath.Add(endPoint);
                }
                else
                {
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
              }
              else
                if (baseEnd.X > baseStart.X)
                {
                  double y = startPoint.Y + (endPoint.Y - startPoint.Y) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(baseStart);
                  basePath.Add(new Point(baseStart.X, y));
                  basePath.Add(new Point(baseEnd.X, y));
                  basePath.Add(baseEnd);
                  basePath.Add(endPoint);
                }
                else
                {
                  double x = baseEnd.X + (baseStart.X - baseEnd.X) / 2;
                  basePath.Add(startPoint);
                  basePath.Add(new Point(x, startPoint.Y));
                  basePath.Add(new Point(x, endPoint.Y));
                  basePath.Add(endPoint);
                }
              break;
          }
          break;
      }
      // A new list is built on each call, and EnsureLinkDistances then changes it in place.
      return basePath;
    }
    /// <summary>
    /// Shifts inner segments sideways so they keep the configured distance from parallel segments
    /// of the other links. Only segments 1 to Count-3 are visited: a six-point path has segments 1,
    /// 2 and 3 checked, a four-point path only segment 1, and shorter paths none. The anchor points
    /// are therefore never rewritten. A move rewrites both ends of a segment, which stretches its
    /// neighbours, and later segments see the moved points.
    /// </summary>
    private void EnsureLinkDistances(LinkView linkView, List<Point> basePath)
    {
      GraphView gv = linkView.GraphView;
      for (int segIndex = 1; segIndex < basePath.Count - 2; segIndex++)
      {
        Point segStartPoint = basePath[segIndex];
        Point segEndPoint = basePath[segIndex + 1];
        // Segments for which GetOrthogonalDirection reports Undefined are left untouched.
        OrthogonalDirection dir = Trigonometry.GetOrthogonalDirection(segStartPoint, segEndPoint);
        if (dir != OrthogonalDirection.Undefined)
        {
          double putativeNewLinePositionCoordinate;
          bool isHorizontalDirection = Trigonometry.IsHorizontalDirection(dir);
          List<double> accumulatedCrossings = new List<double>();
          // -1 marks that no position was chosen. Only a non-negative result that differs from the
          // current coordinate is applied, so a segment is never moved to a negative coordinate.
          putativeNewLinePositionCoordinate = -1;
          double originalSegmentCoordinate;
          OrthogonalDirection translateForward;
          OrthogonalDirection translateBackward;
          double segmentsDistance;
          Rect rect;
          // A horizontal segment is spaced along Y with LinkToLinkVerticalMinDistance. Its search
          // box spans the segment's X range and reaches that distance on both sides, so a segment
          // from (100, 200) to (300, 200) with distance 10 gets a box of X 100..300 and Y
          // 190..210.
          if (isHorizontalDirection)
          {
            originalSegmentCoordinate = segStartPoint.Y;
            translateForward = this.Definition.PreferredVerticalSegTranslationDirection;
            translateBackward = Trigonometry.GetReverseDirection(translateForward);
            double minX = Math.Min(segStartPoint.X, segEndPoint.X);
            double maxX = Math.Max(segStartPoint.X, segEndPoint.X);
            segmentsDistance = this.Definition.LinkToLinkVerticalMinDistance;
            rect = new Rect(new Point(minX, originalSegmentCoordinate - segmentsDistance), new Point(maxX, originalSegmentCoordinate + segmentsDistance));
          }
          else
          {
            // A vertical segment is spaced along X with LinkToLinkHorizontalMinDistance, using a
            // box around its X that covers its Y range.
            originalSegmentCoordinate = segStartPoint.X;
            translateForward = this.Definition.PreferredHorizontalSegTranslationDirection;
            translateBackward = Trigonometry.GetReverseDirection(translateForward);
            double minY = Math.Min(segStartPoint.Y, segEndPoint.Y);
            double maxY = Math.Max(segStartPoint.Y, segEndPoint.Y);
            segmentsDistance = this.Definition.LinkToLinkHorizontalMinDistance;
            rect = new Rect(new Point(originalSegmentCoordinate - segmentsDistance, minY), new Point(originalSegmentCoordinate + this.Definition.LinkToLinkHorizontalMinDistance, maxY));
          }
          // Holds the positions of other links' parallel segments inside the box. When there are
          // none, the segment keeps its place and no search runs.
          List<double> collideWithSegmentXPositions = GetRectCrossings(rect, linkView, dir);
          if (collideWithSegmentXPositions.Count == 0)
          {
            putativeNewLinePositionCoordinate = originalSegmentCoordinate;
          }
          else
          {
            double moveForward = originalSegmentCoordinate;
            double moveBackward = originalSegmentCoordinate;
            // max and min bound how far the segment may travel, combining the configured
            // translation limits with the positions of neighbouring path points.
            double max = GetTranslationMax(basePath, segIndex);
            double min = GetTranslationMin(basePath, segIndex);
            // Collects every blocking position seen during the search, so that
            // SelectBestGapPosition can still pick a gap when no free slot is found within the
            // bounds.
            AddDoubles(accumulatedCrossings, collideWithSegmentXPositions);
            try
            {
              // The same crossing list seeds both directions: the forward search starts beyond its
              // last entry and the backward search before its first.
              putativeNewLinePositionCoordinate = FindNewSegmentPosition(linkView, segStartPoint, segEndPoint, moveForward, max, collideWithSegmentXPositions, moveBackward, min, collideWithSegmentXPositions, accumulatedCrossings);
            }
            catch (Exception)
            {
              // Any exception raised during the search leaves the segment at its original
              // coordinate.
              putativeNewLinePositionCoordinate = originalSegmentCoordinate;
            }
            // Neither direction found a free slot within min and max. The gap scorer then chooses
            // from the collected positions, and it is not given those bounds.
            if (putativeNewLinePositionCoordinate == -1)
            {
              putativeNewLinePositionCoordinate = SelectBestGapPosition(accumulatedCrossings, originalSegmentCoordinate, segmentsDistance);
            }
          }
          // Both ends of the segment get the new coordinate, which keeps it axis-aligned while the
          // neighbouring segments, sharing those points, change length.
          if (putativeNewLinePositionCoordinate >= 0 && putativeNewLinePositionCoordinate != originalSegmentCoordinate)
          {
            if (isHorizontalDirection)
            {
              basePath[segIndex] = new Point(basePath[segIndex].X, putativeNewLinePositionCoordinate);
              basePath[segIndex + 1] = new Point(basePath[segIndex + 1].X, putativeNewLinePositionCoordinate);
            }
            else
            {
              basePath[segIndex] = new Point(putativeNewLinePositionCoordinate, basePath[segIndex].Y);
              basePath[segIndex + 1] = new Point(putativeNewLinePositionCoordinate, basePath[segIndex + 1].Y);
            }
          }
        }
      }
    }
    /// <summary>
    /// Scores each gap between consecutive accumulated positions as the distance from the original
    /// coordinate to the gap's lower edge, plus minLinkDistance times 100 divided by half the gap
    /// width. It returns the middle of the lowest-scoring gap, or -1 when there are fewer than two
    /// positions. For positions 10, 50, 250, original 40 and distance 10: the first gap scores 30 +
    /// 10 × 100/20 = 80, the second 10 + 10 × 100/100 = 20, so 150 is returned.
    /// </summary>
    private double SelectBestGapPosition(List<double> accumulatedCrossings, double originalSegCoordinate, double minLinkDistance)
    {
      // Half-width at which the size term equals minLinkDistance; wider gaps score lower and
      // narrower ones higher.
      double idealGapSize = 100;
      double bestScore = Double.PositiveInfinity;
      double bestPosition = -1;
      for (int i = 0; i < accumulatedCrossings.Count - 1; i++)
      {
        // find minimum distance
        double originalSegDistance = Math.Abs(originalSegCoordinate - accumulatedCrossings[i]);
        // Half the gap, which is added to the lower edge to reach the gap's middle. Two equal
        // positions give zero here; with a positive minLinkDistance the score is then infinite and
        // never beats the starting bestScore.
        double gapSize = (accumulatedCrossings[i + 1] - accumulatedCrossings[i]) / 2;
        double score = originalSegDistance + minLinkDistance * (idealGapSize / gapSize);
        if (score < bestScore)
        {
          bestScore = score;
          bestPosition = accumulatedCrossings[i] + gapSize;
        }
      }
      return bestPosition;
    }
    private void RoundCoordinates(List<Point> path, bool roundX, bool roundY)
    {
      foreach (Point point in path)
      {
        Point p = point;
        if (roundX)
        {
          p.X = Math.Round(p.X);
        }
        if (roundY)
        {
          p.Y = Math.Round(p.Y);
        }
      }
    }
    /// <summary>
    /// Inserts each new value into accumulatedValues through Sorter.AddDoubleSorted, one at a time,
    /// and leaves newValues unchanged.
    /// </summary>
    private void AddDoubles(List<double> accumulatedValues, List<double> newValues)
    {
      foreach (double crossingX in newValues)
      {
        double value = crossingX;
        Sorter.AddDoubleSorted(accumulatedValues, value);
      }
    }
    /// <summary>
    /// Searches outward from a blocked segment in both directions, one step per call. The forward
    /// candidate lies minLinkDistance past the last blocking position and the backward candidate
    /// minLinkDistance before the first, and each is tested with a fresh box search. A free
    /// candidate within its bound is returned; when both are free, the smaller move wins and ties
    /// go to the preferred direction. When neither is free, the method recurses with the new
    /// crossings. It returns -1 once both candidates have passed their bounds.
    /// </summary>
    private double FindNewSegmentPosition(LinkView linkView, Point segStartPoint, Point segEndPoint, double moveForwardCoordinate, double maxCoordinate, List<double> forwardCrossings, double moveBackwardCoordinate, double minCoordinate, List<double> backwardCrossings, List<double> accumulatedCrossings)
    {
      double originalSegCoordinate;
      double minOrthCoordinate;
      double maxOrthCoordinate;
      OrthogonalDirection translateForward;
      OrthogonalDirection translateBackward;
      double minLinkDistance;
      OrthogonalDirection originalSegmentDir = Trigonometry.GetOrthogonalDirection(segStartPoint, segEndPoint);
      // horizontalSegment is true when the segment runs vertically. Its position is then its X,
      // which moves East going forward and West going backward; otherwise the Y moves South or
      // North.
      bool horizontalSegment = Trigonometry.IsVerticalDirection(originalSegmentDir);
      if (horizontalSegment)
      {
        originalSegCoordinate = segStartPoint.X;
        minOrthCoordinate = Math.Min(segStartPoint.Y, segEndPoint.Y);
        maxOrthCoordinate = Math.Max(segStartPoint.Y, segEndPoint.Y);
        translateForward = OrthogonalDirection.East;
        translateBackward = OrthogonalDirection.West;
        minLinkDistance = Definition.LinkToLinkHorizontalMinDistance;
      }
      else
      {
        originalSegCoordinate = segStartPoint.Y;
        minOrthCoordinate = Math.Min(segStartPoint.X, segEndPoint.X);
        maxOrthCoordinate = Math.Max(segStartPoint.X, segEndPoint.X);
        translateForward = OrthogonalDirection.South;
        translateBackward = OrthogonalDirection.North;
        minLinkDistance = Definition.LinkToLinkVerticalMinDistance;
      }
      Rect forwardRect;
      double putativeNewLinePositionCoordinateForward = -1;
      double forwardLinkDistance = Double.PositiveInfinity;
      Rect backwardRect;
      double putativeNewLinePositionCoordinateBackward = -1;
      double backwardLinkDistance = Double.PositiveInfinity;
      // A side keeps searching only while its latest candidate is within its bound. On the first
      // call both candidates equal the original coordinate, so both sides try at least once.
      if (moveForwardCoordinate <= maxCoordinate || moveBackwardCoordinate >= minCoordinate)
      {
        if (moveForwardCoordinate <= maxCoordinate)
        {
          // Forward candidate: the last blocking position of the previous round moved by
          // minLinkDistance in the forward direction. With a last crossing at X 130 and distance
          // 10 it is 140, provided TranslateCoordinate adds the distance when moving East.
          double crossingX = forwardCrossings[forwardCrossings.Count - 1];
          moveForwardCoordinate = Trigonometry.TranslateCoordinate(crossingX, translateForward, minLinkDistance);
          if (moveForwardCoordinate <= maxCoordinate)
          {
            if (horizontalSegment)
            {
              // The test box extends minLinkDistance on both sides of the candidate and spans the
              // segment's own extent along its length.
              forwardRect = new Rect(new Point(moveForwardCoordinate - minLinkDistance, minOrthCoordinate), new Point(moveForwardCoordinate + minLinkDistance, maxOrthCoordinate));
            }
            else
            {
              forwardRect = new Rect(new Point(minOrthCoordinate, moveForwardCoordinate - minLinkDistance), new Point(maxOrthCoordinate, moveForwardCoordinate + minLinkDistance));
            }
            forwardCrossings = GetRectCrossings(forwardRect, linkView, originalSegmentDir);
            if (forwardCrossings.Count == 0)
            {
              putativeNewLinePositionCoordinateForward = moveForwardCoordinate;
              // Both move distances are measured from the original coordinate, so the forward and
              // backward results are compared on the same scale.
              forwardLinkDistance = putativeNewLinePositionCoordinateForward - originalSegCoordinate;
            }
            else
            {
              // Blocking positions found on this side are kept for the gap fallback and also
              // become this side's starting list in the next round.
              AddDoubles(accumulatedCrossings, forwardCrossings);
            }
          }
        }
        if (moveBackwardCoordinate >= minCoordinate)
        {
          // The backward search starts from the first entry, which is the lowest position added
          // through Sorter.AddDoubleSorted.
          double crossingX = backwardCrossings[0];
          moveBackwardCoordinate = Trigonometry.TranslateCoordinate(crossingX, translateBackward, minLinkDistance);
          if (moveBackwardCoordinate >= minCoordinate)
          {
            if (horizontalSegment)
            {
              backwardRect = new Rect(new Point(moveBackwardCoordinate - minLinkDistance, minOrthCoordinate), new Point(moveBackwardCoordinate + minLinkDistance, maxOrthCoordinate));
            }
            else
            {
              backwardRect = new Rect(new Point(minOrthCoordinate, moveBackwardCoordinate - minLinkDistance), new Point(maxOrthCoordinate, moveBackwardCoordinate + minLinkDistance));
            }
            backwardCrossings = GetRectCrossings(backwardRect, linkView, originalSegmentDir);
            if (backwardCrossings.Count == 0)
            {
              putativeNewLinePositionCoordinateBackward = moveBackwardCoordinate;
              backwardLinkDistance = originalSegCoordinate - putativeNewLinePositionCoordinateBackward;
            }
            else
            {
              AddDoubles(accumulatedCrossings, backwardCrossings);
            }
          }
        }
        // A side that found no free slot keeps -1, so a free slot on the other side wins outright.
        if (putativeNewLinePositionCoordinateBackward > -1 || putativeNewLinePositionCoordinateForward > -1)
        {
          if (putativeNewLinePositionCoordinateBackward == -1)
          {
            return putativeNewLinePositionCoordinateForward;
          }
          else
            if (putativeNewLinePositionCoordinateForward == -1)
            {
              return putativeNewLinePositionCoordinateBackward;
            }
            else
              if (backwardLinkDistance == forwardLinkDistance)
              {
                if (horizontalSegment)
                {
                  if (Definition.PreferredHorizontalSegTranslationDirection == OrthogonalDirection.East)
                  {
                    return putativeNewLinePositionCoordinateForward;
                  }
                  else
                  {
                    return putativeNewLinePositionCoordinateBackward;
                  }
                }
                else
                  if (Definition.PreferredVerticalSegTranslationDirection == OrthogonalDirection.South)
                  {
                    return putativeNewLinePositionCoordinateForward;
                  }
                  else
                  {
                    return putativeNewLinePositionCoordinateBackward;
                  }
              }
              else
                if (backwardLinkDistance > forwardLinkDistance)
                {
                  return putativeNewLinePositionCoordinateForward;
                }
                else
                {
                  return putativeNewLinePositionCoordinateBackward;
                }
        }
        else
        {
          // Neither side is free yet, so the search repeats from the new candidates and the latest
          // crossing lists.
          return FindNewSegmentPosition(linkView, segStartPoint, segEndPoint, moveForwardCoordinate, maxCoordinate, forwardCrossings, moveBackwardCoordinate, minCoordinate, backwardCrossings, accumulatedCrossings);
        }
      }
      else
      {
        // Both sides have passed their bounds; the caller then falls back to gap scoring.
        return -1;
      }
    }
    /// <summary>
    /// Returns the largest coordinate the segment may move to: the smaller of the current
    /// coordinate plus MaxSegTranslationDistanceEast or MaxSegTranslationDistanceSouth, and one
    /// neighbour limit. Only the first matching rule applies: the segment before the last stays
    /// IncomingSegmentMinLength short of an end anchor lying beyond it, segment 1 stays
    /// OutgoingSegmentMinLength short of a start anchor lying beyond it, and otherwise the point
    /// two back, or when there is none, three ahead, caps the move. For X 100, an east limit of 50
    /// and a point two back at X 130, the result is 130.
    /// </summary>
    private double GetTranslationMax(List<Point> basePath, int segmentIndex)
    {
      Point baseStartPoint = basePath[0];
      Point baseEndPoint = basePath[basePath.Count - 1];
      Point segStartPoint = basePath[segmentIndex];
      Point segEndPoint = basePath[segmentIndex + 1];
      double maxIncomingSegmentCrossing = Double.PositiveInfinity;
      double maxOutgoingSegmentCrossing = Double.PositiveInfinity;
      double thisSegmentCoordinate;
      double maxSegmentTranslation;
      bool outgoingSegmentAboveSeg;
      bool incomingSegmentAboveSeg;
      OrthogonalDirection dir = Trigonometry.GetOrthogonalDirection(segStartPoint, segEndPoint);
      // A vertically running segment moves along X, a horizontal one along Y.
      bool isVerticalDirection = Trigonometry.IsVerticalDirection(dir);
      if (isVerticalDirection)
      {
        thisSegmentCoordinate = segStartPoint.X;
        maxSegmentTranslation = thisSegmentCoordinate + Definition.MaxSegTranslationDistanceEast;
        outgoingSegmentAboveSeg = baseEndPoint.X > thisSegmentCoordinate;
        incomingSegmentAboveSeg = baseStartPoint.X > thisSegmentCoordinate;
      }
      else
      {
        thisSegmentCoordinate = segStartPoint.Y;
        maxSegmentTranslation = thisSegmentCoordinate + Definition.MaxSegTranslationDistanceSouth;
        outgoingSegmentAboveSeg = baseEndPoint.Y > thisSegmentCoordinate;
        incomingSegmentAboveSeg = baseStartPoint.Y > thisSegmentCoordinate;
      }
      if (segmentIndex == basePath.Count - 3 && outgoingSegmentAboveSeg)
      {
        if (isVerticalDirection)
        {
          maxOutgoingSegmentCrossing = baseEndPoint.X - Definition.IncomingSegmentMinLength;
        }
        else
        {
          maxOutgoingSegmentCrossing = baseEndPoint.Y - Definition.IncomingSegmentMinLength;
        }
      }
      else
        if (segmentIndex == 1 && incomingSegmentAboveSeg)
        {
          if (isVerticalDirection)
          {
            maxOutgoingSegmentCrossing = baseStartPoint.X - Definition.OutgoingSegmentMinLength;
          }
          else
          {
            maxOutgoingSegmentCrossing = baseStartPoint.Y - Definition.OutgoingSegmentMinLength;
          }
        }
        else
          if (segmentIndex - 2 >= 0)
          {
            if (isVerticalDirection)
            {
              if (basePath[segmentIndex - 2].X > thisSegmentCoordinate)
              {
                maxIncomingSegmentCrossing = basePath[segmentIndex - 2].X;
              }
            }
            else
              if (basePath[segmentIndex - 2].Y > thisSegmentCoordinate)
              {
                maxIncomingSegmentCrossing = basePath[segmentIndex - 2].Y;
              }
          }
          else
            if (segmentIndex + 3 < basePath.Count)
            {
              if (isVerticalDirection)
              {
                if (basePath[segmentIndex + 3].X > thisSegmentCoordinate)
                {
                  maxOutgoingSegmentCrossing = basePath[segmentIndex + 3].X;
                }
              }
              else
                if (basePath[segmentIndex + 3].Y > thisSegmentCoordinate)
                {
                  maxOutgoingSegmentCrossing = basePath[segmentIndex + 3].Y;
                }
            }
      // Limits that did not apply stay at positive infinity, so they never win the minimum.
      return Math.Min(Math.Min(maxOutgoingSegmentCrossing, maxIncomingSegmentCrossing), maxSegmentTranslation);
    }
    /// <summary>
    /// Counterpart of GetTranslationMax for moves toward smaller coordinates. It starts from the
    /// coordinate minus MaxSegTranslationDistanceWest or MaxSegTranslationDistanceNorth, raises it
    /// to any neighbour limit lying below the segment, and adds the stub lengths instead of
    /// subtracting them. For Y 200, a north limit of 40 and the end anchor at Y 150 with
    /// IncomingSegmentMinLength 20 for the segment before the last, the result is max(170, 160) =
    /// 170.
    /// </summary>
    private double GetTranslationMin(List<Point> basePath, int segmentIndex)
    {
      Point baseStartPoint = basePath[0];
      Point baseEndPoint = basePath[basePath.Count - 1];
      Point segStartPoint = basePath[segmentIndex];
      Point segEndPoint = basePath[segmentIndex + 1];
      double minIncomingSegmentCrossing = Double.NegativeInfinity;
      double minOutgoingSegmentCrossing = Double.NegativeInfinity;
      double thisSegmentCoordinate;
      double maxSegmentTranslation;
      bool outgoingSegmentAboveSeg;
      bool incomingSegmentAboveSeg;
      OrthogonalDirection dir = Trigonometry.GetOrthogonalDirection(segStartPoint, segEndPoint);
      bool isVerticalDirection = Trigonometry.IsVerticalDirection(dir);
      if (isVerticalDirection)
      {
        thisSegmentCoordinate = segStartPoint.X;
        maxSegmentTranslation = thisSegmentCoordinate - Definition.MaxSegTranslationDistanceWest;
        outgoingSegmentAboveSeg = baseEndPoint.X < thisSegmentCoordinate;
        incomingSegmentAboveSeg = baseStartPoint.X < thisSegmentCoordinate;
      }
      else
      {
        thisSegmentCoordinate = segStartPoint.Y;
        maxSegmentTranslation = thisSegmentCoordinate - Definition.MaxSegTranslationDistanceNorth;
        outgoingSegmentAboveSeg = baseEndPoint.Y < thisSegmentCoordinate;
        incomingSegmentAboveSeg = baseStartPoint.Y < thisSegmentCoordinate;
      }
      if (segmentIndex == basePath.Count - 3 && outgoingSegmentAboveSeg)
      {
        if (isVerticalDirection)
        {
          minOutgoingSegmentCrossing = baseEndPoint.X + Definition.IncomingSegmentMinLength;
        }
        else
        {
          minOutgoingSegmentCrossing = baseEndPoint.Y + Definition.IncomingSegmentMinLength;
        }
      }
      else
        if (segmentIndex == 1 && incomingSegmentAboveSeg)
        {
          if (isVerticalDirection)
          {
            minOutgoingSegmentCrossing = baseStartPoint.X + Definition.OutgoingSegmentMinLength;
          }
          else
          {
            minOutgoingSegmentCrossing = baseStartPoint.Y + Definition.OutgoingSegmentMinLength;
          }
        }
        else
          if (segmentIndex - 2 >= 0)
          {
            if (isVerticalDirection)
            {
              if (basePath[segmentIndex - 2].X < thisSegmentCoordinate)
              {
                minIncomingSegmentCrossing = basePath[segmentIndex - 2].X;
              }
            }
            else
              if (basePath[segmentIndex - 2].Y < thisSegmentCoordinate)
              {
                minIncomingSegmentCrossing = basePath[segmentIndex - 2].Y;
              }
          }
          else
            if (segmentIndex + 3 < basePath.Count)
            {
              if (isVerticalDirection)
              {
                if (basePath[segmentIndex + 3].X < thisSegmentCoordinate)
                {
                  minOutgoingSegmentCrossing = basePath[segmentIndex + 3].X;
                }
              }
              else
                if (basePath[segmentIndex + 3].Y < thisSegmentCoordinate)
                {
                  minOutgoingSegmentCrossing = basePath[segmentIndex + 3].Y;
                }
            }
      // Limits that did not apply stay at negative infinity, so the maximum ignores them.
      return Math.Max(Math.Max(minOutgoingSegmentCrossing, minIncomingSegmentCrossing), maxSegmentTranslation);
    }
    /// <summary>
    /// Lists the positions of other links' segments that run parallel to the given direction and
    /// pass through rect: X for vertical segments, Y for horizontal ones, added through
    /// Sorter.AddDoubleSorted. Perpendicular segments never count. The link being laid out is
    /// skipped, as are views without PathPart. Geometry comes from each view's current PathFigure,
    /// and every segment in it is cast to LineSegment.
    /// </summary>
    private List<double> GetRectCrossings(Rect rect, LinkView ignoreLinkView, OrthogonalDirection originalSegmentDirection)
    {
      List<double> resultingRectCrossings = new List<double>();
      // collect all crossings
      GraphView gv = ignoreLinkView.GraphView;
      Point pathStartPoint;
      Point pathsegmentEndPoint = new Point(0, 0);
      OrthogonalDirection pathSegmentDirection;
      // All link views of the GraphView are scanned on every call, so the cost grows with the
      // number of links and their segments.
      foreach (LinkView checkLinkView in gv.LinkViews)
      {
        if (checkLinkView != ignoreLinkView)
        {
          if (checkLinkView.PathPart != null)
            if (checkLinkView.PathFigure.Segments.Count > 0)
            {
              for (int pathSegmentIndex = 0; pathSegmentIndex < checkLinkView.PathFigure.Segments.Count; pathSegmentIndex++)
              {
                // A LineSegment stores only its end point, so a segment starts at the figure's
                // StartPoint for the first segment and at the previous end for the rest.
                if (pathSegmentIndex == 0)
                { // erstes Segment
                  pathStartPoint = checkLinkView.PathFigure.StartPoint;
                }
                else
                { // folgesegment
                  pathStartPoint = pathsegmentEndPoint;
                }
                // Endkoordinaten aus dem aktuellen Segment holen
                pathsegmentEndPoint = ((LineSegment)checkLinkView.PathFigure.Segments[pathSegmentIndex]).Point;
                pathSegmentDirection = Trigonometry.GetOrthogonalDirection(pathStartPoint, pathsegmentEndPoint);
                if (Trigonometry.IsVerticalDirection(originalSegmentDirection) && Trigonometry.IsVerticalDirection(pathSegmentDirection))
                {
                  if (SegmentCrossesRectVertically(pathStartPoint, pathsegmentEndPoint, rect))
                  {
                    // SegmentCrossesRectVertically only accepts segments whose start and end share
                    // an X, so the start X stands for the whole segment.
                    Sorter.AddDoubleSorted(resultingRectCrossings, pathStartPoint.X);
                  }
                }
                else
                  if (Trigonometry.IsHorizontalDirection(originalSegmentDirection) && Trigonometry.IsHorizontalDirection(pathSegmentDirection))
                  {
                    if (SegmentCrossesRectHorizontally(pathStartPoint, pathsegmentEndPoint, rect))
                    {
                      Sorter.AddDoubleSorted(resultingRectCrossings, pathStartPoint.Y);
                    }
                  }
              }
            }
        }
      }
      return resultingRectCrossings;
    }
    /// <summary>
    /// True when a vertical segment lies strictly between rect.Left and rect.Right and its Y span
    /// touches or overlaps the rect's, whichever way the segment runs. With a rect spanning X
    /// 90..110, a segment at X 95 counts and one at X 90 does not, so a link exactly at the minimum
    /// distance is not treated as a collision.
    /// </summary>
    private bool SegmentCrossesRectVertically(Point segStartPoint, Point segEndPoint, Rect rect)
    {
      bool result = false;
      OrthogonalDirection dir = Trigonometry.GetOrthogonalDirection(segStartPoint, segEndPoint);
      if (segStartPoint.X == segEndPoint.X && segStartPoint.X > rect.Left && segStartPoint.X < rect.Right)
      {
        if (dir == OrthogonalDirection.South)
        {
          if (segStartPoint.Y <= rect.Bottom && segEndPoint.Y >= rect.Top)
          {
            result = true;
          }
        }
        else
          if (segStartPoint.Y >= rect.Top && segEndPoint.Y <= rect.Bottom)
          {
            result = true;
          }
      }
      return result;
    }
    /// <summary>
    /// Horizontal counterpart: the segment's Y must lie strictly inside the rect and the X spans
    /// must overlap, edges included. East and West are handled by swapping which end is compared
    /// with which side.
    /// </summary>
    private bool SegmentCrossesRectHorizontally(Point segStartPoint, Point segEndPoint, Rect rect)
    {
      bool result = false;
      OrthogonalDirection dir = Trigonometry.GetOrthogonalDirection(segStartPoint, segEndPoint);
      if (Trigonometry.IsHorizontalDirection(dir) && segStartPoint.Y > rect.Top && segStartPoint.Y < rect.Bottom)
      {
        if (dir == OrthogonalDirection.East)
        {
          if (segStartPoint.X <= rect.Right && segEndPoint.X >= rect.Left)
          {
            result = true;
          }
        }
        else
          if (segStartPoint.X >= rect.Left && segEndPoint.X <= rect.Right)
          {
            result = true;
          }
      }
      return result;
    }
    /// <summary>
    /// Resizes a path figure to exactly requiredSegmentCount segments, appending empty LineSegments
    /// or removing them from the end. Existing segments are reused, so every point must be written
    /// afterwards. A null figure is ignored.
    /// </summary>
    private void EnsureSegmentCount(PathFigure pathFigure, int requiredSegmentCount)
    {
      if (pathFigure != null)
      {
        while (pathFigure.Segments.Count < requiredSegmentCount)
        {
          LineSegment lineSegment = new LineSegment();
          pathFigure.Segments.Add(lineSegment);
        }
        while (pathFigure.Segments.Count > requiredSegmentCount)
        {
          pathFigure.Segments.RemoveAt(pathFigure.Segments.Count - 1);
        }
      }
    }
    /// <summary>
    /// When the target's host type is ExternalNode, drops the part of the path before it first
    /// reaches canvasClipRect. A start point inside the rect keeps the whole path. Otherwise the
    /// first segment that crosses a rect edge contributes its first crossing point and its end,
    /// followed by every later point. A path that starts outside and never crosses an edge gives an
    /// empty list. Other host types get the same list back.
    /// </summary>
    private List<Point> ClipPathForward(LinkView linkView, List<Point> path, Rect canvasClipRect)
    {
      List<Point> result;
      bool clipping = false;
      List<Point> intermediatePath = null;
      if (linkView.Link.Target.Node.Type.NodeTypeDefinition.HostType != DrawingHostType.ExternalNode)
      { // normaler Knotentyp im Diagramm, die Pfade können nicht überzeichnet werden
        intermediatePath = path;
      }
      else
      {
        intermediatePath = new List<Point>();
        // A start inside the rect turns clipping on before the loop, so every later point is kept.
        if ((Trigonometry.IsPointWithinRect(path[0], canvasClipRect)))
        {
          clipping = true;
          intermediatePath.Add(path[0]);
        }
        for (int i = 1; i < path.Count; i++)
        {
          Point startPoint = path[i - 1];
          Point endPoint = path[i];
          // Intersections come in travel order, so index 0 is where the segment first meets a rect
          // edge.
          List<Point> intersections = GetRectIntersections(startPoint, endPoint, canvasClipRect);
          if (clipping)
          {
            intermediatePath.Add(endPoint);
          }
          else
            if (intersections.Count > 0)
            {
              intermediatePath.Add(intersections[0]);
              intermediatePath.Add(endPoint);
              clipping = true;
            }
        }
      }
      result = intermediatePath;
      return result;
    }
    /// <summary>
    /// When the target's host type is ExternalNode and its end anchor is not visible, cuts the path
    /// after it last leaves canvasClipRect. Walking from the end, the first segment that crosses a
    /// rect edge contributes its last crossing point and its start, and every earlier point is
    /// kept. The collected list is then reversed into path order. A visible end or another host
    /// type returns the path unchanged; if no segment crosses an edge, the result is empty.
    /// </summary>
    private List<Point> ClipPathBackward(LinkView linkView, List<Point> path, Rect canvasClipRect, bool endPointVisible)
    {
      List<Point> result;
      bool clipping = false;
      List<Point> intermediatePath = null;
      if (linkView.Link.Target.Node.Type.NodeTypeDefinition.HostType != DrawingHostType.ExternalNode)
      { // normaler Knotentyp im Diagramm, die Pfade können nicht überzeichnet werden
        intermediatePath = path;
      }
      else
        if (endPointVisible)
        { // Endpunkt sichtbar, der Pfad bleibt unverändert
          intermediatePath = path;
        }
        else
        {
          List<Point> clippedPath = new List<Point>();
          // i runs from the last point down to 1, so each pass sees the segment from point i-1 to
          // point i, starting at the end of the path.
          for (int i = path.Count - 1; i > 0; i--)
          {
            Point startPoint = path[i - 1];
            Point endPoint = path[i];
            if (clipping)
            {
              clippedPath.Add(startPoint);
            }
            else
            {
              List<Point> intersections = GetRectIntersections(startPoint, endPoint, canvasClipRect);
              if (intersections.Count > 0)
              {
                clipping = true;
                // The last intersection in travel order is the crossing nearest the end of the
                // path, and it becomes the new end point.
                clippedPath.Add(intersections[intersections.Count - 1]);
                clippedPath.Add(startPoint);
              }
            }
          }
          intermediatePath = new List<Point>();
          // The points were collected from the end backwards; reversing restores start-to-end
          // order.
          for (int i = clippedPath.Count - 1; i >= 0; i--)
          {
            intermediatePath.Add(clippedPath[i]);
          }
        }
      result = intermediatePath;
      return result;
    }
    /// <summary>
    /// Returns where one axis-aligned segment crosses the edges of rect, in travel order, with at
    /// most two points. The segment's fixed coordinate must lie within the rect, edges included.
    /// From (0, 50) east to (300, 50) against a rect spanning X 100..200 and Y 0..100, the result
    /// is (100, 50) then (200, 50). A segment that starts on the left edge gives only the exit,
    /// because an entry needs a start strictly outside. Any segment not reported as horizontal
    /// takes the vertical branch.
    /// </summary>
    private List<Point> GetRectIntersections(Point startPoint, Point endPoint, Rect rect)
    {
      List<Point> result = new List<Point>();
      // collect all crossings
      OrthogonalDirection dir = Trigonometry.GetOrthogonalDirection(startPoint, endPoint);
      bool horizontalDirection = Trigonometry.IsHorizontalDirection(dir);
      if (horizontalDirection)
      { // horizontaler Pfad
        if (startPoint.Y >= rect.Top && startPoint.Y <= rect.Bottom)
        { // mögliche Überschneidung
          if (dir == OrthogonalDirection.East)
          { // Pfad nach rechts
            if (startPoint.X < rect.Left && endPoint.X >= rect.Left)
            { // Überschneidung am linken Rand des rechteckes
              result.Add(new Point(rect.Left, startPoint.Y));
            }
            if (startPoint.X <= rect.Right && endPoint.X > rect.Right)
            { // Überschneidung am rechten Rand des Rechteckes
              result.Add(new Point(rect.Right, startPoint.Y));
            }
          }
          else
          { // Plafd nach links
            if (startPoint.X > rect.Right && endPoint.X <= rect.Right)
            { // Überschneidung und rechten Rand des Rechteckes
              result.Add(new Point(rect.Right, startPoint.Y));
            }
            if (startPoint.X >= rect.Left && endPoint.X < rect.Left)
            { // Überschneidung am linken Rand des rechteckes
              result.Add(new Point(rect.Left, startPoint.Y));
            }
          }
        }
      }
      else
      { // vergleiche vertikale Segmente
        if (startPoint.X >= rect.Left && startPoint.X <= rect.Right)
        { // mögliche Überschneidung
          if (dir == OrthogonalDirection.South)
          { // Kollisionskanten
            if (startPoint.Y < rect.Top && endPoint.Y >= rect.Top)
            { // Überschneidung am oberen Rand des Rechteckes
              result.Add(new Point(startPoint.X, rect.Top));
            }
            if (startPoint.Y <= rect.Bottom && endPoint.Y > rect.Bottom)
            { // Überschneidung am unteren Rand des Rechteckes
              result.Add(new Point(startPoint.X, rect.Bottom));
            }
          }
          else
          {  // Kollisionskanten
            if (startPoint.Y > rect.Bottom && endPoint.Y <= rect.Bottom)
            { // Überschneidung am unteren Rand des Rechteckes
              result.Add(new Point(startPoint.X, rect.Bottom));
            }
            if (startPoint.Y >= rect.Top && endPoint.Y < rect.Top)
            { // Überschneidung am oberen Rand des Rechteckes
              result.Add(new Point(startPoint.X, rect.Top));
            }
          }
        }
      }
      return result;
    }
    #region "ILinkLayouter Members"
    /// <summary>
    /// Read-only access to the settings passed to the constructor; the routing code reads them
    /// through this property.
    /// </summary>
    public OrthogonalDirectedLinkLayouterDefinition Definition
    {
      get
      {
        return this.definition;
      }
    }
    /// <summary>
    /// Builds, spaces and clips the route, writes it into the link view's figures, and then places
    /// the source, target and halfway symbols. Nothing changes when either anchor is the origin
    /// (0,0), the viewport rectangle has no height or width, or the source node's rectangle has no
    /// width; the previous geometry then stays.
    /// </summary>
    public void Layout(LinkView linkView, Point startPoint, Point endPoint)
    {
      if (startPoint != new Point(0.0, 0.0) && endPoint != new Point(0.0, 0.0))
      {
        GraphicalEditor geditor = linkView.GraphView.Editor;
        Rect gvViewPortCanvasClipRect = geditor.GetViewPortRect();
        if (gvViewPortCanvasClipRect.Height > 0)
        {
          // Read before clipping, because it decides both whether the tail of the path is clipped
          // and whether the target symbol may show.
          bool isTargetAnchorVisible = geditor.IsLinkViewEndPointVisible(linkView, endPoint);
          double sourceNodeWidth = geditor.GetNodeViewRect(linkView.SourceNode).Width;
          if ((sourceNodeWidth > 0) && (gvViewPortCanvasClipRect.Width > 0))
          {
            double zoom = linkView.GraphView.ElementItemsControlPart.ZoomRate;
            double zoomFactor = Math.Min(1, zoom);
            double sourceDistance = 0;
            double targetDistance = 0;
            // basePath keeps the unclipped route; its first point is later compared with the
            // clipped start to decide on the source symbol.
            List<Point> basePath = GetBasePath(linkView, startPoint, endPoint);
            // Mindestabstand zu allen anderen Links sicherstellen
            EnsureLinkDistances(linkView, basePath);
            // den Pfad auf den sichtbaren Teil begrenzen
            List<Point> PathCoordinates = ClipPathForward(linkView, basePath, gvViewPortCanvasClipRect);
            PathCoordinates = ClipPathBackward(linkView, PathCoordinates, gvViewPortCanvasClipRect, isTargetAnchorVisible);
            // Anzahl Segmente ermitteln
            int requiredSegmentCount = 0;
            // An empty clipped path leaves zero segments and keeps the original startPoint.
            // Otherwise the start moves to the first clipped point, where the figures and the
            // source symbol begin.
            if (PathCoordinates.Count > 0)
            {
              startPoint = PathCoordinates[0];
              requiredSegmentCount = PathCoordinates.Count - 1;
            }
            // entsprechend viele lineSegment-Objekte sicherstellen
            EnsureSegmentCount(linkView.PathFigure, requiredSegmentCount);
            // The secondary and mouse-sensitive figures get the same geometry, and each is touched
            // only when its part exists.
            if (linkView.SecondaryPathPart != null)
            {
              EnsureSegmentCount(linkView.SecondaryPathFigure, requiredSegmentCount);
            }
            if (linkView.MouseSensitivePathPart != null)
            {
              EnsureSegmentCount(linkView.MouseSensitivePathFigure, requiredSegmentCount);
            }
            double degrees = Trigonometry.CalculateAngle(startPoint, endPoint);
            // halfwayX and halfwayY hold the full offset from the possibly clipped start to the
            // original end point; the halfway symbol is placed at half of it.
            double halfwayX = endPoint.X - startPoint.X;
            double halfwayY = endPoint.Y - startPoint.Y;
            // These hold the heights of whichever symbols exist. A missing symbol leaves 0, which
            // lowers the halfway visibility threshold.
            double segmentDistanceToTarget = 0;
            double segmentDistanceToHalfway = 0;
            double segmentDistanceToSource = 0;
            // den Pfad marken
            linkView.PathFigure.StartPoint = startPoint;
            // The figure's StartPoint holds point 0, so the segments only need the points after
            // it.
            if (linkView.SecondaryPathPart != null)
            {
              linkView.SecondaryPathFigure.StartPoint = startPoint;
            }
            if (linkView.MouseSensitivePathPart != null)
            {
              linkView.MouseSensitivePathFigure.StartPoint = startPoint;
            }
            // Point i becomes the end of segment i-1; for example, four points fill three
            // segments.
            for (int index = 1; index <= requiredSegmentCount; index++)
            {
              ((LineSegment)(linkView.PathFigure.Segments[index - 1])).Point = PathCoordinates[index];
              if (linkView.SecondaryPathPart != null)
              {
                ((LineSegment)(linkView.SecondaryPathFigure.Segments[index - 1])).Point = PathCoordinates[index];
              }
              if (linkView.MouseSensitivePathPart != null)
              {
                ((LineSegment)(linkView.MouseSensitivePathFigure.Segments[index - 1])).Point = PathCoordinates[index];
              }
            }
            // das Zielsymbol unter den Endpunkt verschieben
            if (linkView.TargetSymbolPart != null)
            {
              // The symbol's height is the length the last segment must exceed for the target
              // symbol to show.
              segmentDistanceToTarget = linkView.TargetSymbolPart.Height;
              // Centres the symbol on the original end point, which clipping does not move: a 10
              // by 16 symbol at (200, 150) gets Left 195 and Top 142.
              Canvas.SetLeft(linkView.TargetSymbolPart, endPoint.X - linkView.TargetSymbolPart.Width / 2);
              Canvas.SetTop(linkView.TargetSymbolPart, endPoint.Y - linkView.TargetSymbolPart.Height / 2);
              if (linkView.TargetSymbolRotateTransformPart != null)
              {
                // Rotation is taken from the definition's IncomingAngle, not from the direction of
                // the drawn last segment.
                linkView.TargetSymbolRotateTransformPart.Angle = this.Definition.IncomingAngle;
              }
              // skaliere Pfeilspitze
              if (linkView.TargetSymbolScaleTransformPart != null)
              {
                // Scale is reset to 1 on each layout, so any earlier scaling is undone.
                linkView.TargetSymbolScaleTransformPart.ScaleX = 1;
                linkView.TargetSymbolScaleTransformPart.ScaleY = 1;
              }
              // Symbol nur Zeichnen, wenn er auch tatsächlich da, wo er hin soll und nicht an falschen Anker/Kante
              if ((PathCoordinates.Count >= 2) && (isTargetAnchorVisible == true))
              {
                // Measures from the second-to-last clipped point to the original end point;
                // requiredSegmentCount - 1 is that point's index. The symbol shows only when this
                // distance exceeds its height and the editor's CanUpdateTargetAnchorTerminalPoints
                // allows it.
                targetDistance = Trigonometry.CalculateDistance(PathCoordinates[requiredSegmentCount - 1], endPoint); // distance to target
                if ((Math.Abs(targetDistance) > segmentDistanceToTarget) && (linkView.GraphView.Editor.CanUpdateTargetAnchorTerminalPoints()))
                {
                  linkView.TargetSymbolPart.Visibility = Visibility.Visible;
                }
                else
                {
                  linkView.TargetSymbolPart.Visibility = Visibility.Collapsed;
                }
              }
              else
              {
                linkView.TargetSymbolPart.Visibility = Visibility.Collapsed;
              }
            }
            // das Quellsymbol unter den Startpunkt verschieben
            if (linkView.SourceSymbolPart != null)
            {
              // The source symbol is centred on the possibly clipped start point and rotated by
              // OutgoingAngle.
              segmentDistanceToSource = linkView.SourceSymbolPart.Height;
              Canvas.SetLeft(linkView.SourceSymbolPart, startPoint.X - linkView.SourceSymbolPart.Width / 2);
              Canvas.SetTop(linkView.SourceSymbolPart, startPoint.Y - linkView.SourceSymbolPart.Height / 2);
              if (linkView.SourceSymbolRotateTransformPart != null)
              {
                linkView.SourceSymbolRotateTransformPart.Angle = this.Definition.OutgoingAngle;
              }
              // Shown only when clipping left the start in place and the first segment is longer
              // than the symbol's height, so a start moved onto the viewport edge hides it.
              if ((PathCoordinates.Count > 0) && (PathCoordinates[0] == basePath[0]))
              {
                sourceDistance = Trigonometry.CalculateDistance(startPoint, PathCoordinates[1]); // distance to next path point
                if (Math.Abs(sourceDistance) > segmentDistanceToSource)
                {
                  linkView.SourceSymbolPart.Visibility = Visibility.Visible;
                }
                else
                {
                  linkView.SourceSymbolPart.Visibility = Visibility.Collapsed;
                }
              }
              else
              {
                linkView.SourceSymbolPart.Visibility = Visibility.Collapsed;
              }
            }
            // das Partner-Symbol in die Mitte zwischen Start- und Endpunkt verschieben
            if (linkView.HalfwaySymbolPart != null)
            {
              segmentDistanceToHalfway = linkView.HalfwaySymbolPart.Height;
              // Placed at the midpoint between the start and the original end. Start (100, 100),
              // end (300, 100) and a 20-wide symbol give Left 100 + 100 - 10 = 190.
              Canvas.SetLeft(linkView.HalfwaySymbolPart, startPoint.X + halfwayX / 2 - linkView.HalfwaySymbolPart.Width / 2);
              Canvas.SetTop(linkView.HalfwaySymbolPart, startPoint.Y + halfwayY / 2 - linkView.HalfwaySymbolPart.Height / 2);
              if (linkView.HalfwaySymbolRotateTransformPart != null)
              {
                // 90 for a run on one Y toward larger X, 270 toward smaller X, 180 when the end
                // has the larger Y, and 0 otherwise. These angles depend only on the two points,
                // not on the route.
                if (endPoint.Y == startPoint.Y)
                {
                  if (endPoint.X > startPoint.X)
                  {
                    linkView.HalfwaySymbolRotateTransformPart.Angle = 90;
                  }
                  else
                  {
                    linkView.HalfwaySymbolRotateTransformPart.Angle = 270;
                  }
                }
                else
                {
                  if (endPoint.Y > startPoint.Y)
                  {
                    linkView.HalfwaySymbolRotateTransformPart.Angle = 180;
                  }
                  else
                  {
                    linkView.HalfwaySymbolRotateTransformPart.Angle = 0;
                  }
                }
              }
              // Symbol nur Zeichnen, wenn man Pfad bis dahin wirklch gesehen hat
              if (PathCoordinates.Count >= 2)
              {
                // Visible when the Y offset exceeds the symbol's height, or when the X offset
                // exceeds the sum of the target, source and halfway heights. With heights 10, 10
                // and 12 and a small Y offset, the X offset must be above 32.
                if ((Math.Abs(halfwayY) > segmentDistanceToHalfway) || (Math.Abs(halfwayX) > segmentDistanceToTarget + segmentDistanceToSource + segmentDistanceToHalfway))
                {
                  linkView.HalfwaySymbolPart.Visibility = Visibility.Visible;
                }
                else
                {
                  linkView.HalfwaySymbolPart.Visibility = Visibility.Collapsed;
                }
              }
              else
              {
                linkView.HalfwaySymbolPart.Visibility = Visibility.Collapsed;
              }
            }
          }
        }
      }
    }
    #endregion
  }
}
