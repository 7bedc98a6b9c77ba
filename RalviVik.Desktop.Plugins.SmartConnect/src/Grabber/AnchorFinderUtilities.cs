/*
 * Finds each occurrence of an anchor's search text in a run of recognized characters and returns
 * one rectangle per hit that encloses the matched characters' boxes. The letters are joined into
 * one string for searching, and each match position is reused as an index into the box list.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using AnchorDef = RalviVik.WAFServices.DataContracts.SmartConnect.AnchorDef;

#endregion

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    public static class AnchorFinderUtilities
    {
        public static List<DWRectangle> DetectAnchorFromCharacterBoxes(AnchorDef anchorDef,
            List<CharacterBox> characterBoxes)
        {
            var str = characterBoxes
                .Aggregate(new StringBuilder(), (sb, l) => sb.Append(l.Letter))
                .ToString();
            var rectangles = new List<DWRectangle>();
            var startIndex = 0;
            var anchorLocation = 0;
            // Restarting one past the previous hit lets overlapping matches count: searching "aa"
            // in "aaa" hits at 0 and 1. With no match the list comes back empty.
            while ((anchorLocation = str.IndexOf(anchorDef.SearchString, startIndex)) >= 0)
            {
                startIndex = anchorLocation + 1;
                var boundingBoxes = characterBoxes
                    .Skip(anchorLocation)
                    .Take(anchorDef.SearchString.Length)
                    .Select(characterBox => characterBox.BoundingBox)
                    .ToList();
                // The four extremes form the smallest rectangle covering every matched box. For
                // example, boxes (left 10, top 5, width 4, height 8) and (16, 4, 5, 10) give left
                // 10, top 4, width 21-10=11 and height 14-4=10.
                var minLeft = boundingBoxes.Min(boundingBox => boundingBox.Left);
                var minTop = boundingBoxes.Min(boundingBox => boundingBox.Top);
                var maxBottom = boundingBoxes.Max(boundingBox => boundingBox.Top + boundingBox.Height);
                var maxRight = boundingBoxes.Max(boundingBox => boundingBox.Left + boundingBox.Width);
                var rectangle = new DWRectangle
                {
                    Left = minLeft,
                    Top = minTop,
                    Height = maxBottom - minTop,
                    Width = maxRight - minLeft
                };
                rectangles.Add(rectangle);
            }
            return rectangles;
        }
    }
}
