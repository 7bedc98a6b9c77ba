/*
 * Base view model for zone elements, placing the wrapped zone on the canvas by its absolute
 * position shifted by the node type's offset. It shows a placeholder field when no fields are
 * assigned and a localized empty-zone text when the zone has no text.
 */
using System;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Windows;

using System.Collections.ObjectModel;
using System.Windows.Controls;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.MessageBoxArgs;

using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.SCConfigurator.ViewModels;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels {
    public class ZoneVM : SCElementVM {


        #region Constructors
        public ZoneVM(NodeType type) : base(type) {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// When no fields are set or the set is empty, a new one-entry collection whose field has
        /// DBFieldName "-" is returned on each read, so additions to it are lost;
        /// AssignedFieldsString then lists that single field.
        /// </summary>
        public override ObservableCollection<RecognitionField> AssignedFields {
            get {
                if (m_AssignedFields == null || m_AssignedFields.Count == 0) {
                    ObservableCollection<RecognitionField> or = new ObservableCollection<RecognitionField>();
                    or.Add(new RecognitionField() {
                        DBFieldName = "-"
                    });
                    return or;
                }
                return m_AssignedFields;
            }
            set {
                m_AssignedFields = value;
                OnPropertyChanged("AssignedFields");
            }
        }

        /// <summary>
        /// Reads only when the wrapped node is a Zone; null or empty zone text gives the localized
        /// empty-zone string, and writes are ignored.
        /// </summary>
        public override string Text
        {
            get
            {
                Zone zone = WrappedNode as Zone;
                if(zone != null)
                {
                    if (string.IsNullOrEmpty(zone.Text))
                        return App.Instance.SCC.LanguageHandler.GetLocalizedString("Configurator_ConnectPage_txtEmptyZone");
                    else
                        return zone.Text;
                }
                return base.Text;
            }
            set{}
        }

        /// <summary>
        /// The info line is the same as Text, including the empty-zone fallback.
        /// </summary>
        public override string Info {
            get { return Text; }
        }

        /// <summary>
        /// Adds the node type's X offset to the zone's absolute left; the setter subtracts it and
        /// rounds. With offset 5, setting 102.4 stores 97 and reading back gives 102.
        /// </summary>
        public override double CanvasLeft {
            get {
                double canvasLeft = 0;
                if (WrappedNode != null) {
                    canvasLeft = (WrappedNode as Zone).AbsoluteLeft + NodeType.TypeDefinition.PositionOffsetX;
                }
                return canvasLeft;
            }
            set {
                if (WrappedNode != null) {
                    (WrappedNode as Zone).AbsoluteLeft = Math.Round(value - NodeType.TypeDefinition.PositionOffsetX);
                    OnPropertyChanged("MaxWidth");
                }
            }
        }
        public override double CanvasTop {
            get {
                double canvasTop = 0;
                if (WrappedNode != null) {
                    // The top is shifted by PositionOffsetY, the same offset the setter
                    // subtracts, so a value reads back as it was set.
                    canvasTop = (WrappedNode as Zone).AbsoluteTop + NodeType.TypeDefinition.PositionOffsetY;
                }
                return canvasTop;
            }
            // Rounding applies here too: with offset 5, setting 40.6 stores 36 and reads back as
            // 41. MaxHeight is raised, as CanvasLeft raises MaxWidth, because the room left for
            // the size depends on the position.
            set {
                if (WrappedNode != null) {
                    (WrappedNode as Zone).AbsoluteTop = Math.Round(value - NodeType.TypeDefinition.PositionOffsetY);
                    OnPropertyChanged("MaxHeight");
                }
            }
        }

        #endregion
    }
}
