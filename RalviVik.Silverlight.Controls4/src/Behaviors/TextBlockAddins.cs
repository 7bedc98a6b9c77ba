using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RalviVik.Silverlight.Controls4.Behaviors
{
    //A text block with added-In extension changes the way the Formattedtext Inline objects are generated.
    public class TextBlockAddins
    {
        /// <summary>
        /// "ApplyTextFormat" overrides default run generation.
        /// It executes a library made of multiple and nested text Decorations following a basic C# syntaxic.
        /// </summary>
        public static string GetApplyTextFormat(DependencyObject src)
        {
            return src.GetValue(ApplyTextFormatProperty) as String;
        }

        public static void SetApplyTextFormat(DependencyObject src, string value)
        {
            src.SetValue(ApplyTextFormatProperty, value);
        }

        public static readonly DependencyProperty ApplyTextFormatProperty =
            DependencyProperty.RegisterAttached("ApplyTextFormat", typeof(string), typeof(TextBlockAddins), new PropertyMetadata("", IsApplyTextFormatChanged));


        /// <summary>
        /// Only a TextBlock is rebuilt. On any other element the value is stored but has no effect.
        /// </summary>
        public static void IsApplyTextFormatChanged(DependencyObject src, DependencyPropertyChangedEventArgs args)
        {
            string newValue = args.NewValue as String;

            if (src == null) return;
            if (!(src is TextBlock)) return;

            GenerateInlines(src as TextBlock, newValue);
        }

        /// <summary>
        /// clears the textblock and reloads inlined "Run" from the text-decoration library
        /// </summary>
        private static void GenerateInlines(TextBlock tBlock, string newValue)
        {
            // PartsGenerator turns the format string into text parts, each with its own
            // decorations.
            var generator = new PartsGenerator(newValue);

            // Setting Text to empty also clears the existing inlines, so the new runs replace the
            // old ones instead of being added after them.
            tBlock.Text = "";

            var parts = generator.GetParts();

            foreach (var part in parts) tBlock.Inlines.Add(GenerateRun(part));
        }

        /// <summary>
        /// Builds one Run per part. A part with null Decorations becomes a plain run with only its
        /// text.
        /// </summary>
        private static Inline GenerateRun(TextPart textPart)
        {
            var run = new Run();

            if (textPart.Decorations != null)
            {
                foreach (var style in textPart.Decorations)
                {
                    // Decorations are applied in order, so when two of them set the same property,
                    // the later one wins.
                    style.SetStyle(run);
                }
            }

            run.Text = textPart.Text;

            return run;
        }
    }
}
