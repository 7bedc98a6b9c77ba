/*
 * Splits text with bracket tags such as [b]word[/b] into TextParts, each holding a piece of text
 * and the decorations open over it. GetParts walks the text by asking Tag.GetTag for the next tag
 * from the current position. Opening tags add a Decoration looked up by name, and closing tags
 * remove it. The four tags b, i, u and l map to Run styles: bold, italic, underline, and underline
 * in blue.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;


namespace RalviVik.Silverlight.Controls4.Behaviors
{
    /// <summary>
    /// Tag is the name used inside the brackets and the dictionary key; SetStyle applies the look
    /// to a Run.
    /// </summary>
    public abstract class Decoration
    {
        public abstract string Tag { get; }
        public abstract void SetStyle(Run r);
    }

    public class Bold : Decoration
    {
        public override string Tag
        {
            get { return "b"; }
        }

        public override void SetStyle(Run r)
        {
            r.FontWeight = FontWeights.Bold;
        }
    }
    public class Italic : Decoration
    {
        public override string Tag
        {
            get { return "i"; }
        }

        public override void SetStyle(Run r)
        {
            r.FontStyle = FontStyles.Italic;
        }

    }
    public class Underline : Decoration
    {
        public override string Tag
        {
            get { return "u"; }
        }

        public override void SetStyle(Run r)
        {
            r.TextDecorations = TextDecorations.Underline;
        }
    }

    public class Link : Decoration
    {
        public override string Tag
        {
            get { return "l"; }
        }

        public override void SetStyle(Run r)
        {
            r.TextDecorations = TextDecorations.Underline;
            r.Foreground = new SolidColorBrush(Colors.Blue);
        }
    }

    /// <summary>
    /// Keyed by each decoration's Tag, so adding two decorations with the same tag throws from
    /// Dictionary.Add.
    /// </summary>
    public class Decorations : Dictionary<string, Decoration>
    {
        public Decorations(IEnumerable<Decoration> decorations)
        {
            foreach (Decoration d in decorations)
                Add(d);
        }

        public void Add(Decoration decoration)
        {
            Add(decoration.Tag, decoration);
        }

        /// <summary>
        /// Hides the base indexer to throw an exception naming the unknown tag. This applies only
        /// when the object is used through the Decorations type.
        /// </summary>
        public new Decoration this[string key]
        {
            get
            {
                if (!base.ContainsKey(key))
                    throw new System.Exception(string.Format("Decoration {0} is not defined", key));
                return base[key];
            }
            set
            {
                base[key] = value;
            }
        }
    }

    public class PartsGenerator
    {
        private string originalText;
        public string OriginalText
        {
            get { return originalText; }
            set { originalText = value; }
        }
        private Decorations Decorations;

        public PartsGenerator(string _text)
        {
            Decorations = new Decorations(new List<Decoration> { new Bold(), new Italic(), new Underline(), new Link() });
            OriginalText = _text;
        }

        /// <summary>
        /// Example: "a[b]bc[/b]d" gives the parts "a" with no decoration, "bc" with Bold and "d"
        /// with none. The tag [b] spans indexes 1 to 3, so pos becomes 4. The tag [/b] spans 6 to
        /// 9, so pos becomes 10, and the trailing "d" is taken from there.
        /// </summary>
        public List<TextPart> GetParts()
        {
            List<TextPart> parts = new List<TextPart>();
            // Each part gets its own copy of this list, so later opens and closes do not change
            // parts already emitted.
            List<Decoration> uncompleted = new List<Decoration>();
            int pos = 0;
            Tag t = null;
            do
            {
                t = Tag.GetTag(OriginalText, pos);
                if (t != null)
                {
                    // Tags that follow each other directly produce no empty part between them.
                    if (t.StartPosistion != pos)
                    {
                        parts.Add(new TextPart(OriginalText.Substring(pos, t.StartPosistion - pos))
                        { Decorations = new List<Decoration>(uncompleted) });
                    }
                    // An unknown tag name throws through the Decorations indexer. Closing a tag
                    // that is not open removes nothing, since List.Remove simply returns false.
                    if (t.IsClosingTag)
                        uncompleted.Remove(Decorations[t.Name]);
                    else
                        uncompleted.Add(Decorations[t.Name]);
                    // Resumes scanning just past the closing bracket of the tag.
                    pos = t.EndPosistion;
                }
            } while (t != null);
            if (pos != OriginalText.Length)
            {
                // The trailing piece gets a copy of the decorations still open at the end.
                parts.Add(new TextPart(OriginalText.Substring(pos, OriginalText.Length - pos))
                { Decorations = new List<Decoration>(uncompleted) });
            }
            return parts;
        }
    }

    public class Tag
    {
        public const string OPEN_TAG = "[";
        public const string CLOSE_TAG = "]";
        public const string CLOSING_CHAR = "/";
        public int StartPosistion;
        public int EndPosistion;
        public bool IsClosingTag;
        public string Name;
        public static Tag GetTag(string str, int startPos)
        {
            // The opening bracket is searched for from startPos, and the closing bracket only
            // after it. A missing "]" throws, and a missing "[" means no further tags, so null is
            // returned.
            var tagStart = str.IndexOf(Tag.OPEN_TAG, startPos);
            if (tagStart != -1)
            {
                int tagEnd = str.IndexOf(Tag.CLOSE_TAG, tagStart + Tag.OPEN_TAG.Length);
                if (tagEnd == -1)
                    throw new System.Exception("Invalid syntax: Tag is not closed");
                // A slash right after "[" marks a closing tag, and the name then starts one
                // character later.
                bool isClosingTag = str.Substring(tagStart + Tag.OPEN_TAG.Length, Tag.CLOSING_CHAR.Length) == Tag.CLOSING_CHAR;
                var nameStart = tagStart + Tag.OPEN_TAG.Length;
                if (isClosingTag)
                    nameStart += Tag.CLOSING_CHAR.Length;
                return new Tag
                {
                    StartPosistion = tagStart,
                    EndPosistion = tagEnd + Tag.CLOSE_TAG.Length,
                    IsClosingTag = isClosingTag,
                    Name = str.Substring(nameStart, tagEnd - nameStart)
                };
            }
            return null;
        }
    }





    /// <summary>
    /// Decorations stays null unless it is set; GetParts always sets it to a copied list.
    /// </summary>
    public class TextPart
    {
        private List<Decoration> decorations;
        public List<Decoration> Decorations
        {
            get { return decorations; }
            set { decorations = value; }
        }

        private string text;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public TextPart(string _text)
        {
            Text = _text;
        }
    }
}
