/*
 * Decides whether a scan setting being edited differs from the template it started from. It
 * compares each saved template field with the matching current selection in a property collection
 * and stops at the first difference.
 */
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanTemplateControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ScanSettingControl
{
    public class HasChangesInspector : IHasChangesInspector
    {
        /// <summary>
        /// Null means the setting is new and has no saved template to compare against.
        /// </summary>
        private readonly ScanTemplateM initialState;

        public HasChangesInspector(ScanTemplateM initialState)
        {
            this.initialState = initialState;
        }

        public bool IsSettingNew
        {
            get { return initialState == null; }
        }

        /// <summary>
        /// A new setting always counts as changed. Otherwise this returns true at the first field
        /// that differs and false only if all fourteen match. Every Selected* wrapper read through
        /// .Value must be non-null.
        /// </summary>
        public bool HasChanges(IScanSettingPropertyCollection propertyCollection)
        {
            if (initialState == null)
            {
                return true;
            }

            if (initialState.Source != propertyCollection.SelectedSource.Value)
            {
                return true;
            }

            if (initialState.Mode != propertyCollection.SelectedMode.Value)
            {
                return true;
            }

            if (initialState.Chromaticity != propertyCollection.SelectedChromaticity.Value)
            {
                return true;
            }

            if (initialState.Orientation != propertyCollection.SelectedOrientation.Value)
            {
                return true;
            }

            if (initialState.PaperFormat != propertyCollection.SelectedPaperFormat.Value)
            {
                return true;
            }

            if (initialState.Resolution != propertyCollection.SelectedResolution.Value)
            {
                return true;
            }

            // Brightness and contrast are compared as step values directly rather than through a
            // wrapped .Value.
            if (initialState.Brightness != propertyCollection.SelectedBrightnessStep)
            {
                return true;
            }

            if (initialState.Contrast != propertyCollection.SelectedContrastStep)
            {
                return true;
            }

            if (initialState.OcrCulture != propertyCollection.SelectedOcrLanguage.Value)
            {
                return true;
            }

            // The remaining checks compare the template's enabled flags with the collection's
            // checkbox states one to one.
            if (initialState.IsEnhancementEnabled != propertyCollection.IsEnhancementChecked)
            {
                return true;
            }

            if (initialState.IsAutoSplitEnabled != propertyCollection.IsAutoSplitChecked)
            {
                return true;
            }

            if (initialState.IsDiscardBlankPagesEnabled != propertyCollection.IsDiscardBlankPagesChecked)
            {
                return true;
            }

            if (initialState.IsNativeUserInterfaceEnabled != propertyCollection.IsUseNativeInterfaceChecked)
            {
                return true;
            }

            if (initialState.IsShowPreviewEnabled != propertyCollection.IsShowPreviewChecked)
            {
                return true;
            }

            return false;
        }
    }
}
