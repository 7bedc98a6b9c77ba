/*
 * View model for one connection entry row under a recognition field. It holds the connection, the
 * connection's source and an optional zone layout, and from them works out the row's text, icon,
 * type label, separator visibility and tooltips. The Source and ZoneLayout setters move their
 * PropertyChanged subscription from the old object to the new one, and the handlers re-raise
 * "ParsedText" for the view. The edit command raises FormatClicked and is gated by CanEditEntry.
 * The delete command publishes DeleteConnection on the shared event aggregator and then raises
 * DeleteConnectionClicked. ParentField and ParentFieldWrapper must be set before the edit check,
 * the zone handler or the localized members run.
 */
using System;
using System.Windows;
using RalviVik.Silverlight.SCConfigurator.Common.Converters;
using System.IO;
using System.ComponentModel;
using System.Windows.Resources;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.SCConfigurator.Common.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using Microsoft.Practices.Prism.Commands;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public class SourceWrapper : LocalizableVM
    {
        //close connection implementation
        public delegate void DeleteConnectionClickedDelegate(Object sender);
        /// <summary>
        /// Raised by the delete command after the aggregator event has been published, with this
        /// wrapper as sender.
        /// </summary>
        public event DeleteConnectionClickedDelegate DeleteConnectionClicked;

        //edit connection implementation
        public delegate void FormatClickedDelegate(Object sender);
        /// <summary>
        /// Raised by the edit command with this wrapper as sender; the listener does the actual
        /// editing.
        /// </summary>
        public event FormatClickedDelegate FormatClicked;

        public DelegateCommand<object> EditEntryCommand { get; set; }

        public DelegateCommand<object> DeleteEntryCommand { get; set; }

        /// <summary>
        /// Backing field for ZoneLayout; only that setter assigns it, so its subscription always
        /// matches the current value.
        /// </summary>
        Zone m_ZoneLayout = null;
        ConnectionSource m_Source = null;
        private readonly Visibility formatButtonVisibility;
        
        /// <summary>
        /// IsFormatAllowed only chooses between Visible and Collapsed for the readonly field; it
        /// can't change later.
        /// </summary>
        public SourceWrapper(bool IsFormatAllowed)
        {
            if (IsFormatAllowed == true)
                this.formatButtonVisibility = Visibility.Visible;
            else
                this.formatButtonVisibility = Visibility.Collapsed;

            // CanEditEntry is the edit command's CanExecute. The delete command is built without
            // one, so it can always run.
            EditEntryCommand = new DelegateCommand<object>(this.EditEntry, this.CanEditEntry);
            DeleteEntryCommand = new DelegateCommand<object>(this.DeleteEntry);
        }

        /// <summary>
        /// Any property change on the zone is reported to the view as a ParsedText change, and the
        /// parent field wrapper is told to refresh its summary icon tooltip.
        /// </summary>
        private void m_ZoneLayout_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {   
            this.OnPropertyChanged("ParsedText");
            this.ParentFieldWrapper.RaiseSummaryIconTooltipChanged();
        }

        private void DeleteEntry(object o)
        {
            // Aggregator subscribers get the event before direct listeners of
            // DeleteConnectionClicked are called.
            EventService.Aggregator.GetEvent<DeleteConnection>().Publish(new DeleteConnectionEventArgs() { FieldWrapper = this.ParentFieldWrapper, ConnectionToDelete = this.ConnectionSource });

            if (DeleteConnectionClicked != null)
            {
                DeleteConnectionClicked(this);
            }
        }

        private void EditEntry(object o)
        {
            if (FormatClicked != null)
            {
                FormatClicked(this);
            }

        }

        /// <summary>
        /// Returns false only when the source is a ZoneSource and the parent field is GroupByLast,
        /// GroupByNumber or GroupByText. For example, a GroupByText field with a zone source gives
        /// false, while the same field with a fixed value gives true. ParentField is read before
        /// the zone check, so it must be set in every case.
        /// </summary>
        public bool CanEditEntry(object o)
        {
            bool result = true;
            DWFieldType type = this.ParentField.DWFieldType;

            if (this.IsConnectedToZone == true)
            {
                if (type == DWFieldType.GroupByLast || type == DWFieldType.GroupByNumber || type == DWFieldType.GroupByText)
                {
                    result = false;
                }

            }

            return result;
        }

        public ZoneDef ZoneDefinition { get; set; }
        
        public Connection ConnectionSource { get; set; }

        public RecognitionField ParentField { get; set; }

        public FieldWrapper ParentFieldWrapper { get; set; }

        public bool IsConnectedToZone
        {
            get
            {
                return (this.Source != null && this.Source is ZoneSource);
            }
        }
        
        public ConnectionSource Source
        {
            get { return m_Source; }
            // The old source is detached before the field is replaced so it stops forwarding to
            // this row. There is no equality check, so assigning the same instance detaches it and
            // then attaches it again once.
            set
            {
                if (m_Source != null)
                {
                    DetachSourceEvents(m_Source);
                }

                m_Source = value;
                if (m_Source != null)
                {
                    AttachSourceEvents(m_Source);
                }
            }
        }

        private void AttachSourceEvents(ConnectionSource iSource)
        {
                iSource.PropertyChanged += new PropertyChangedEventHandler(iSource_PropertyChanged);
        }

        private void iSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ParsedText is passed on; other source property changes are not forwarded to the
            // view.
            if(e.PropertyName.Equals("ParsedText"))
                this.OnPropertyChanged(e.PropertyName);
        }

        private void DetachSourceEvents(ConnectionSource iSource)
        {
                // A new delegate instance removes the earlier one because delegates with the same
                // target and method compare equal.
                iSource.PropertyChanged -= new PropertyChangedEventHandler(iSource_PropertyChanged);
        }

        public Zone ZoneLayout
        {
            get { return m_ZoneLayout; }
            // Same detach-then-attach pattern as Source, so a zone never reaches the handler twice
            // from this row.
            set
            {
                if (m_ZoneLayout != null)
                {
                    m_ZoneLayout.PropertyChanged -= new PropertyChangedEventHandler(m_ZoneLayout_PropertyChanged);
                }

                m_ZoneLayout = value;

                if (m_ZoneLayout != null)
                {
                    m_ZoneLayout.PropertyChanged += new PropertyChangedEventHandler(m_ZoneLayout_PropertyChanged);
                }

            }
        }

        /// <summary>
        /// Plain property without notification; RowSeparatorVisibility reads it again each time it
        /// is asked.
        /// </summary>
        public bool NeedSeparator { get; set; }

        //significate property to display Text for Row entry
        public string Text
        {
            // ConnectionSource must be set before this is read. The checks are separate ifs rather
            // than else-if, so a source type that matches none of them, or an item zone with no
            // ZoneLayout, leaves the text empty.
            get
            {
                string info = string.Empty;
                if (this.ConnectionSource.Source is ItemZoneSource && ZoneLayout != null)
                {
                    info = this.ZoneLayout.Text;
                }

                if (this.ConnectionSource.Source is DateValue)
                {
                    info = ((DateValue)this.ConnectionSource.Source).Value.ToShortDateString();
                }

                if (this.ConnectionSource.Source is NumericValue)
                {
                    info = ((NumericValue)this.ConnectionSource.Source).Value.ToString("G");
                }

                if (this.ConnectionSource.Source is StringValue)
                {
                    info = ((StringValue)this.ConnectionSource.Source).Value;
                }

                if (this.ConnectionSource.Source is DWSystemVariable)
                {
                    info = DWSystemVariableValueToNameConverter.Convert(((DWSystemVariable)this.ConnectionSource.Source).Name);
                }

                return info;
            }
        }

        public Visibility RowSeparatorVisibility
        {
            get
            {  
                // Visible only when a separator is requested and the field is not GroupByNumber;
                // every other combination collapses it.
                if (NeedSeparator == true)
                    if (this.ParentField.DWFieldType != DWFieldType.GroupByNumber)
                        return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        public string TargetTypeName
        {
            get
            {
                // Stays empty when there is no connection or the source is none of the three
                // kinds. ZoneSource is checked first, so a type that were both would get the
                // connection label.
                string targetTypeName = string.Empty;

                if (this.ConnectionSource != null)
                {
                    if (this.ConnectionSource.Source is ZoneSource)
                    {
                        targetTypeName = ParentFieldWrapper.LocHandler.GetLocalizedString("SCC_ValueTargetType_Connection");
                    }
                    else if (this.ConnectionSource.Source is FixedValue)
                    {
                        targetTypeName = ParentFieldWrapper.LocHandler.GetLocalizedString("SCC_ValueTargetType_FixedValue");
                    }
                    else if (this.ConnectionSource.Source is DWSystemVariable)
                    {
                        targetTypeName = ParentFieldWrapper.LocHandler.GetLocalizedString("SCC_ValueTargetType_DynamicValue");
                    }
                }

                return targetTypeName;
            }
        }

        public Visibility TargetTypeIconVisibility
        {
            get
            {
                return Visibility.Visible;
            }
        }

        public byte[] TargetTypeIcon
        {
            get
            {
                // Null when nothing matches. ListZoneSource is tested before ItemZoneSource, and
                // every read loads the image bytes from resources again.
                byte[] icon = null;

                if (this.ConnectionSource != null && this.ConnectionSource.Source != null)
                {
                    if (this.ConnectionSource.Source is ListZoneSource)
                    {
                        icon = LoadImageFromResources("Icons/tp_Table_16.png");
                    }
                    else if (this.ConnectionSource.Source is ItemZoneSource)
                    {
                        icon = LoadImageFromResources("Icons/tp_Zone_16.png");
                    }
                    else if (this.ConnectionSource.Source is StringValue)
                    {
                        icon = LoadImageFromResources("Icons/text_field_indicator.png");
                    }
                    else if (this.ConnectionSource.Source is NumericValue)
                    {
                        icon = LoadImageFromResources("Icons/numeric_field.png");
                    }
                    else if (this.ConnectionSource.Source is DateValue)
                    {
                        icon = LoadImageFromResources("Icons/date_field.png");
                    }
                    else if (this.ConnectionSource.Source is DWSystemVariable)
                    {
                        icon = LoadImageFromResources("Icons/16.png");
                    }
                }

                return icon;
            }
        }

        private byte[] LoadImageFromResources(string relativeUri)
        {
            // Builds a relative component URI such as
            // "RalviVik.Silverlight.SCConfigurator;component/Icons/16.png", so the images must be
            // resources of that assembly.
            var componentName = "RalviVik.Silverlight.SCConfigurator";

            // For a resource that isn't found, GetResourceStream returns null, and reading its
            // Stream on the next line then throws.
            var streamInfo = Application.GetResourceStream(new Uri(componentName + ";component/" + relativeUri, UriKind.Relative));

            using (BinaryReader binaryReader = new BinaryReader(streamInfo.Stream))
            {
                // The whole stream is read in one call; disposing the reader also closes the
                // resource stream.
                byte[] data = binaryReader.ReadBytes((int)streamInfo.Stream.Length);

                return data;
            }
        }

        /// <summary>
        /// Tooltip for entry edit button
        /// </summary>
        public string EditEntryTooltip
        {
            get
            {
                return this.ParentFieldWrapper.LocHandler.GetLocalizedString("SCC_ConnectPage_EditEntryTooltip");
            }
        }

        public string DeleteEntryTooltip
        {
            // Looked up through the parent field wrapper's localization handler on every read.
            get
            {
                return this.ParentFieldWrapper.LocHandler.GetLocalizedString("SCC_ConnectPage_DeleteEntryTooltip");
            }
        }

    }
}
