namespace RalviVik.DocumentContentProcessing
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>Recognized content of a document, one entry a page.</summary>
    public class DocumentContent
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(DocumentContent));

        public List<PageContent> Pages { get; set; } = new List<PageContent>();

        public static DocumentContent Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return (DocumentContent)serializer.Deserialize(stream);
            }
        }
    }

    /// <summary>A page: its size in pixels, its rotation and the words recognized on it.</summary>
    public class PageContent
    {
        public int SizeX { get; set; }

        public int SizeY { get; set; }

        public Rotation Rotation { get; set; }

        public List<WordContent> Words { get; set; } = new List<WordContent>();
    }

    /// <summary>A recognized word and its box in pixels.</summary>
    public class WordContent
    {
        [XmlAttribute]
        public string Text { get; set; }

        [XmlAttribute]
        public int Left { get; set; }

        [XmlAttribute]
        public int Top { get; set; }

        [XmlAttribute]
        public int Width { get; set; }

        [XmlAttribute]
        public int Height { get; set; }
    }

    /// <summary>Clockwise rotation of a page.</summary>
    public enum Rotation
    {
        GP_ROTATE_0,
        GP_ROTATE_90,
        GP_ROTATE_180,
        GP_ROTATE_270
    }
}
