/*
 * Splits the string boxes of a Textshot into one box per character, picks the characters whose box
 * center falls inside a rectangle, and joins them into text. TextShotPhrasesToLetters feeds
 * GetCharBoxes, whose letters go to the public GetLettersFromTextshotInBoundingBox filter, either
 * directly or through its private Textshot overload. GetContentOfTextshotZone and
 * GetContentOfTextshotListZone build strings from that filtered list. The SVG writers draw letter
 * boxes and given rectangles as a visual check. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Contract.Grabber;
using System.Xml;

namespace RalviVik.Desktop.Plugins.SmartConnect.Grabber
{
    public static class TextshotUtilities
    {
        /// <summary>
        /// Emits letters in input order: each box's characters follow one another, and a synthetic
        /// space may come before a box. Each letter is cut a slice of its box's width, taken from
        /// the space-separated CharacterWidths list, with the i-th width belonging to the i-th
        /// character.
        /// </summary>
        private static IEnumerable<CharacterBox> GetCharBoxes(IEnumerable<StringBox> stringBoxList)
        {
            List<CharacterBox> characters = new List<CharacterBox>();
            int overallCounter = 0;
            // assume that each string of stringboxlist is sorted in 
            // a text-line-oriented way so that 
            // the rightmost pitch of a string for a line N
            // is smaller 0
            // than the left pitch of the same line fpr N+1
            double rightEnd = -100; 

            foreach (var dwStringBox in stringBoxList)
            {
                if (characters.Count > 0)
                {
                    // just a little hack alert - we will insert a space between two adjacent stringboxes
                    // but only if 1. the left character of the string box is not a space already
                    // and 2. it is some distance away from the right end of the last character
                    var lastLetter = characters[characters.Count - 1];
                    if (lastLetter.Letter != ' ')
                    {
                        // rightEnd is the right end of the previous box.
                        var diff = dwStringBox.BoundingBox.Left - rightEnd;

                        // Example: the previous box has Left 10 and Width 30, so rightEnd is 40. A
                        // next box at Left 41 gives diff 1 and no space. Left 45 gives diff 5 and
                        // adds a space. Left 5, as on a following line, gives diff -35 and also
                        // adds a space.
                        if (diff >= 2 || diff < 0)
                        {
                            // The space is 2 wide, sits right after the last letter and copies its
                            // Top and Height, so it counts as part of the previous box's line.
                            characters.Add(new CharacterBox { Letter = ' ', 
                                BoundingBox = new DWRectangle {
                                    Width = 2, 
                                    Height = lastLetter.BoundingBox.Height, 
                                    Left = lastLetter.BoundingBox.Width + lastLetter.BoundingBox.Left,
                                    Top = lastLetter.BoundingBox.Top
                                } });
                        }
                    }
                }
                // This must be set after the gap check, because the check compares against the
                // previous box's end and not this one's.
                rightEnd = dwStringBox.BoundingBox.Left + dwStringBox.BoundingBox.Width;

                var chars = dwStringBox.Text.ToCharArray();
                var widthStrings = dwStringBox.CharacterWidths.Split(' ');
                // int.Parse throws FormatException for any entry that is not an integer, including
                // the empty entries left by doubled spaces.
                var widths = widthStrings.Select(widthString => int.Parse(widthString)).ToArray();
                var numberOfNonZeroWidths = widths.Sum();

                // When all widths sum to zero no slicing is possible, so every letter of this box
                // gets the whole box rectangle.
                var invalid = numberOfNonZeroWidths == 0;

                int x = 0;
                // Example: Left 10 with widths "3 4 5" gives letter boxes at Left 10, 13 and 17,
                // with widths 3, 4 and 5 and the box's Top and Height.
                for (int i = 0; i < chars.Length; i++)
                {
                    overallCounter++;
                    var width = widths[i];
                    CharacterBox letter = new CharacterBox();
                    letter.Letter = chars[i];
                    letter.BoundingBox = invalid ? dwStringBox.BoundingBox : new DWRectangle
                    {
                        Left = dwStringBox.BoundingBox.Left + x,
                        Top = dwStringBox.BoundingBox.Top,
                        Width = width,
                        Height = dwStringBox.BoundingBox.Height
                    };
                    characters.Add(letter);
                    x += width;
                }
            }

            return characters;
        }

        public static IEnumerable<CharacterBox> TextShotPhrasesToLetters(this Textshot snapShot)
        {
            return GetCharBoxes(snapShot.StringBoxes);
        }

        /// <summary>
        /// The letters are concatenated with nothing in between, so line breaks appear only as the
        /// spaces GetCharBoxes inserted.
        /// </summary>
        public static String GetContentOfTextshotZone(this Textshot snapShot, DWRectangle rect)
        {
            var letters = GetLettersFromTextshotInBoundingBox(snapShot, rect);
            StringBuilder sb = new StringBuilder();
            letters.ForEach(item => sb.Append(item.Letter));
            return sb.ToString();
        }

        /// <summary>
        /// Puts splitter between letters whenever the Top coordinate changes. Letters "ab" at Top
        /// 10 then "c" at Top 20 with ";" give "ab;c". The space inserted between lines keeps the
        /// earlier line's Top, so it lands before the splitter when its center is inside rect.
        /// </summary>
        public static string GetContentOfTextshotListZone(this Textshot snapShot, DWRectangle rect, string splitter)
        {
            var letters = GetLettersFromTextshotInBoundingBox(snapShot, rect);
            double top = 0;
            StringBuilder sb = new StringBuilder();
            foreach(var letter in letters)
            {
                // A Top of 0 is treated as "no line yet", so the first letter sets the reference
                // line.
                if (top==0)
                    top = letter.BoundingBox.Top;
                if (top!= letter.BoundingBox.Top)
                {
                    sb.Append(splitter);
                }
                sb.Append(letter.Letter);
                top = letter.BoundingBox.Top;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same selection as GetContentOfTextshotZone, but it starts from letters already split
        /// out, for example from TextShotPhrasesToLetters.
        /// </summary>
        public static String GetContentInBoundingBox(this IEnumerable<CharacterBox> letters, DWRectangle rect)
        {
            var dataInBoundingBox = GetLettersFromTextshotInBoundingBox(letters, rect);
            var boundingBoxSerialized = new StringBuilder().AppendSequence(dataInBoundingBox, (item, sb) => sb.Append(item.Letter), "");
            return boundingBoxSerialized.ToString();
        }

        /// <summary>
        /// A letter is kept when the center of its box lies inside rect, with all four edges
        /// inclusive. Input order is preserved.
        /// </summary>
        public static List<CharacterBox> GetLettersFromTextshotInBoundingBox(this IEnumerable<CharacterBox> letters, DWRectangle rect)
        {
            double rectRight = rect.Left + rect.Width;
            double rectBottom = rect.Top + rect.Height;

            // Example: rect Left 0 and Width 10, so rectRight is 10. A letter at Left 8 with Width
            // 4 has centerX 10 and is kept. One at Left 9 with Width 4 has centerX 11 and is
            // dropped.
            var lettersInZone = letters.Select(letter => new { letter, boundingBox=letter.BoundingBox })
                .Select(a => new { a, centerX = a.boundingBox.Left + 0.5*a.boundingBox.Width })
                .Select(a => new { a, centerY = a.a.boundingBox.Top + 0.5*a.a.boundingBox.Height })
                .Select(a => new { a, isCenterInZone=rect.Left <= a.a.centerX && a.a.centerX <= rectRight && rect.Top <= a.centerY && a.centerY <= rectBottom })
                .Where(a => a.isCenterInZone)
                .Select(a => a.a.a.a.letter);

            return lettersInZone.ToList();
        }

        private static List<CharacterBox> GetLettersFromTextshotInBoundingBox(Textshot snapShot, DWRectangle rect)
        {
            var textshotLetters = snapShot.TextShotPhrasesToLetters();
            return GetLettersFromTextshotInBoundingBox(textshotLetters, rect);

        }

        /// <summary>
        /// Writes to "textshot.svg" relative to the process's current directory and replaces any
        /// earlier dump. Disposing the writer flushes it.
        /// </summary>
        public static void DumpTextshotLettersToSvg(IEnumerable<DWRectangle> rects, IEnumerable<CharacterBox> letters)
        {
            var xw = XmlWriter.Create("textshot.svg", new XmlWriterSettings { Indent = true });
            using (xw)
            {
                DumpToSvg(rects, letters, xw);
            }
        }

        /// <summary>
        /// Coordinates are written with the current culture's ToString, and the caller's writer is
        /// not closed here.
        /// </summary>
        public static void DumpToSvg(IEnumerable<DWRectangle> rects, IEnumerable<CharacterBox> letters, XmlWriter writer)
        {
            writer.WriteStartDocument();
            writer.WriteStartElement("svg", "http://www.w3.org/2000/svg");
            const string rectNamespace = "http://www.w3.org/2000/svg";

            foreach (var letter in letters)
            {
                writer.WriteStartElement("text", rectNamespace);
                writer.WriteAttributeString("x", letter.BoundingBox.Left.ToString());
                // An SVG text element's y is its baseline, so the bottom of the letter box is used
                // to place the glyph inside its box.
                writer.WriteAttributeString("y", (letter.BoundingBox.Top + letter.BoundingBox.Height).ToString());
                writer.WriteChars(new[] { letter.Letter }, 0, 1);
                writer.WriteEndElement();


                writer.WriteStartElement("rect", rectNamespace);
                writer.WriteAttributeString("x", letter.BoundingBox.Left.ToString());
                writer.WriteAttributeString("y", letter.BoundingBox.Top.ToString());
                writer.WriteAttributeString("width", letter.BoundingBox.Width.ToString());
                writer.WriteAttributeString("height", letter.BoundingBox.Height.ToString());
                writer.WriteAttributeString("style", "stroke:red;stroke-width:1;opacity:0.5;fill:transparent");
                writer.WriteEndElement();
            }
            // SVG paints in document order, so these semi-opaque lime rectangles are drawn over
            // the letters and their red outlines.
            foreach (var dwRect in rects)
            {
                writer.WriteStartElement("rect", rectNamespace);
                writer.WriteAttributeString("x", dwRect.Left.ToString());
                writer.WriteAttributeString("y", dwRect.Top.ToString());
                writer.WriteAttributeString("width", dwRect.Width.ToString());
                writer.WriteAttributeString("height", dwRect.Height.ToString());
                writer.WriteAttributeString("style", "stroke:green;stroke-width:1;opacity:0.5;fill:lime");

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
    }
}
