/*
 * Applies the configurator's edits to the configuration held in CurrentConfiguration: the hotkey,
 * header or other properties set by reflection, connection formats and order, the chosen face
 * sample and new item zones. Most edit methods end with FireIsSaved(false) so the configuration is
 * marked unsaved. Dialog fields are turned into RecognitionField objects, and a field the target
 * already holds is reused in place of a new one. New zone definitions subscribe to
 * PropertyChanged, so later edits reach HandlePropertyChange, which raises zone or anchor events,
 * recalculates zone deltas or relinks anchors. Element names are made unique by numbering them
 * against every element definition in the configuration.
 */
namespace RalviVik.Silverlight.SCConfigurator.Model {
    using System;
    using RalviVik.Jobs.Config.Extensions;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Input;
    using RalviVik.Desktop.SmartConnect.Common;
    using RalviVik.Silverlight.Common;
    using RalviVik.Silverlight.Localization;
    using RalviVik.Silverlight.SCConfigurator.Common;
    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using static RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates;
    using RalviVik.Silverlight.SCConfigurator.Common.Events;
    using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
    using RalviVik.Silverlight.SCConfigurator.Common.Wrappers;
    using RalviVik.WAFServices.DataContracts.Common;
    using RalviVik.WAFServices.DataContracts.FileCabinet;
    using RalviVik.WAFServices.DataContracts.SmartConnect;
    using Microsoft.Practices.Prism.Events;

    public partial class SCModelProvider : ISCModelProvider {
        /// <summary>
        /// Does nothing when no configuration is loaded; otherwise sets the header hotkey's
        /// modifiers and marks the configuration unsaved.
        /// </summary>
        public void ChangeHotkeyModifier(ModifierKeys key) {
            if (CurrentConfiguration != null) {
                CurrentConfiguration.Header.Hotkey.Modifiers = key;
                FireIsSaved(false);
            }
        }
        
        /// <summary>
        /// Same guard and unsaved marking as ChangeHotkeyModifier, but sets the hotkey's key
        /// instead of its modifiers.
        /// </summary>
        public void ChangeHotkey(Key key) {
            if (CurrentConfiguration != null) {
                CurrentConfiguration.Header.Hotkey.Key = key;
                FireIsSaved(false);
            }
        }

        /// <summary>
        /// Finds the named header property through ReflectionHelper and assigns the value; an
        /// unknown name gives a null PropertyInfo and nothing happens. This method does not call
        /// FireIsSaved.
        /// </summary>
        public void ChangeHeaderProperty(string Property, object value) {
            if (CurrentConfiguration == null) {
                return;
            }
            PropertyInfo t_PropInfo = ReflectionHelper.GetPropertyInfo(CurrentConfiguration.Header, Property);
            if (t_PropInfo != null) {
                t_PropInfo.SetValue(CurrentConfiguration.Header, value, null);
            }
        }

        /// <summary>
        /// Same reflection set as ChangeHeaderProperty but on any object; returns early when either
        /// the configuration or rootObject is null.
        /// </summary>
        public void ChangeProperty(object rootObject, string Property, object value) {
            if (CurrentConfiguration == null || rootObject == null) {
                return;
            }
            PropertyInfo t_PropInfo = ReflectionHelper.GetPropertyInfo(rootObject, Property);
            if (t_PropInfo != null) {
                t_PropInfo.SetValue(rootObject, value, null);
            }
        }
        
        /// <summary>
        /// Builds the recognition fields for the visible dialog fields, in dialog order, and skips
        /// hidden ones. If the header has a target, a field already on the target with the same DB
        /// name is reused, so its existing value targets stay attached; other fields are wrapped
        /// new. With no configuration an empty collection is returned.
        /// </summary>
        private ObservableCollection<RecognitionField> WrapAndIntersectFields(List<DialogField> dlgFields) {
            if (CurrentConfiguration == null) {
                return new ObservableCollection<RecognitionField>();
            }
            // Stays empty when there is no target, so every visible field is then wrapped fresh by
            // GetFieldWrapped.
            IEnumerable<RecognitionField> t_AlreadyUsedFields = new List<RecognitionField>();
            if (CurrentConfiguration.Header.Target != null) {
                t_AlreadyUsedFields = FindIntersectFields(dlgFields.ToRecognitionFields());
            }
            ObservableCollection<RecognitionField> t_RecognitionFields = new ObservableCollection<RecognitionField>();
            foreach (DialogField t_Field in dlgFields) {
                if (t_Field.Visible) {
                    RecognitionField t_FoundField = null;
                    foreach (RecognitionField t_RecognitionField in t_AlreadyUsedFields) {
                        // The match ignores case, so "INVOICE_NO" matches "invoice_no"; the first
                        // match wins.
                        if (t_RecognitionField.DBFieldName.ToLower().Equals(t_Field.DBName.ToLower())) {
                            t_FoundField = t_RecognitionField;
                            break;
                        }
                    }
                    if (t_FoundField == null) {
                        t_FoundField = GetFieldWrapped(t_Field);
                    }
                    t_RecognitionFields.Add(t_FoundField);
                }
            }
            return t_RecognitionFields;
        }

        /// <summary>
        /// Creates a RecognitionField with one empty value target. In Advanced mode, VARCHAR and
        /// MEMO fields get a second empty target. Decimal digits are copied from the SelectedFC
        /// field with the same Guid, when a file cabinet is selected. The method reads
        /// CurrentConfiguration without a null check, so callers must have a configuration loaded.
        /// </summary>
        private RecognitionField GetFieldWrapped(DialogField field) {
            RecognitionField t_Field = new RecognitionField {
                DBFieldName = field.DBName,
                DWFieldType = field.Type,
                Guid = field.FieldGuid,
                DlgLabel = field.DisplayName
            };
            t_Field.ValueTargets = new ObservableCollection<ConnectionTarget>();
            t_Field.ValueTargets.Add(new ConnectionTarget { IncomingConnection = new ObservableCollection<Connection>() });
            if (CurrentConfiguration.Header.SmartConnectType == SmartConnectType.Advanced) {
                if (t_Field.DWFieldType == DWFieldType.VARCHAR || t_Field.DWFieldType == DWFieldType.MEMO) {
                    t_Field.ValueTargets.Add(new ConnectionTarget { IncomingConnection = new ObservableCollection<Connection>() });
                }
            }            
            if (SelectedFC != null) {
                foreach (Field t_FcField in SelectedFC.Fields) {
                    if (t_FcField.Guid == t_Field.Guid) {
                        t_Field.DigitsAfterDecimalPoint = t_FcField.DigitsAfterDecimalPoint;
                        break;
                    }
                }
            }
            return t_Field;
        }

        /// <summary>
        /// Intersect yields the distinct target fields that FieldComparer finds equal to some entry
        /// in fieldsList, so the returned objects are the target's own instances. Execution is
        /// deferred, and the caller's inner loop re-enumerates it for every dialog field.
        /// </summary>
        private IEnumerable<RecognitionField> FindIntersectFields(ObservableCollection<RecognitionField> fieldsList) {
            FieldComparer t_Comparer = new FieldComparer();
            var t_FoundFields = CurrentConfiguration.Header.Target.Fields.Intersect(fieldsList, t_Comparer);
            return t_FoundFields;
        }

        /// <summary>
        /// Copies the number and date-time formats onto the configuration's connection with the
        /// same Guid. This happens only when both sources are ZoneSource; otherwise nothing changes
        /// and the unsaved flag is not touched.
        /// </summary>
        public void ChangeConnectionFormats(Connection connection) {
            if (connection.Source is ZoneSource) {
                Connection t_FoundConnection = CurrentConfiguration.GetAllConnections().FirstOrDefault(c => c.Guid == connection.Guid);
                if (t_FoundConnection != null && t_FoundConnection.Source is ZoneSource) {
                    ((ZoneSource)t_FoundConnection.Source).NumberFormatDescription = ((ZoneSource)connection.Source).NumberFormatDescription;
                    ((ZoneSource)t_FoundConnection.Source).DateTimeFormat = ((ZoneSource)connection.Source).DateTimeFormat;
                    FireIsSaved(false);
                }   
            }
        }

        /// <summary>
        /// For each new position i, the connection at the OldItemIndex of the MoveItem whose
        /// NewItemIndex is i goes there. Example with three items and moves old 1→new 0, old 2→new
        /// 1, old 0→new 2: the result is [old1, old2, old0]. If any new index has no MoveItem, an
        /// ArgumentException is thrown before the collection is touched.
        /// </summary>
        public void ReorderConnections(ObservableCollection<Connection> connections, List<MoveItem> moveItems) {
            List<Connection> t_SwappedConnections = new List<Connection>();
            for (int t_Idx = 0; t_Idx < connections.Count; t_Idx++) {
                int t_IndexOfOldItem = GetOldItemIndex(moveItems, t_Idx);
                if (t_IndexOfOldItem == -1) {
                    throw new ArgumentException(string.Format("Illegal MoveItem request. Item with new index {0} was not found.",t_Idx));
                }
                t_SwappedConnections.Add(connections[t_IndexOfOldItem]);
            }
            // The same ObservableCollection instance is cleared and refilled, so views bound to it
            // see the new order rather than a replaced list.
            connections.Clear();
            for (int t_Idx = 0; t_Idx < t_SwappedConnections.Count; t_Idx++) {
                connections.Add(t_SwappedConnections[t_Idx]);
            }
        }

        /// <summary>
        /// Linear search in which the first entry with a matching NewItemIndex wins; returns -1
        /// when no entry targets the index.
        /// </summary>
        private static int GetOldItemIndex(List<MoveItem> moveItems, int newItemIndex) {
            int t_OldItemIndex = -1;
            for (int t_Idx = 0; t_Idx < moveItems.Count; t_Idx++) {
                if (moveItems[t_Idx].NewItemIndex == newItemIndex) {
                    t_OldItemIndex = moveItems[t_Idx].OldItemIndex;
                    break;
                }
            }
            return t_OldItemIndex;
        }

        /// <summary>
        /// Stores the face sample and default engine. The two local engines select OCR and every
        /// other engine selects ICR. The header's default technology is then pushed onto every
        /// anchor and zone definition, even when face is null.
        /// </summary>
        public void ChangeFaceSample(FaceSample face, ExtractionEngine engine) {
            if (CurrentConfiguration != null) {
                if (face != null) {
                    CurrentConfiguration.Body.Sample.FaceSamples.FaceSample = face;
                    CurrentConfiguration.Header.DefaultExtractionEngine = engine;
                    if (engine == ExtractionEngine.LocalLayoutBased || engine == ExtractionEngine.LocalContentBased) {
                        CurrentConfiguration.Header.DefaultRecognitionTechnology = RecognitionTechnology.OCR;
                    } else {
                        CurrentConfiguration.Header.DefaultRecognitionTechnology = RecognitionTechnology.ICR;
                    }
                }
                if (CurrentConfiguration.Body.AnchorDefs != null) {
                    foreach (AnchorDef def in CurrentConfiguration.Body.AnchorDefs) {
                        def.RecognitionTechnology = CurrentConfiguration.Header.DefaultRecognitionTechnology;
                    }
                }
                if (CurrentConfiguration.Body.ZoneDefs != null) {
                    foreach (ZoneDef def in CurrentConfiguration.Body.ZoneDefs) {
                        def.RecognitionTechnology = CurrentConfiguration.Header.DefaultRecognitionTechnology;
                    }                                            
                }
                // Set whether or not a face was given.
                CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.ApplyWhenDifferentSize = true;
                if (face != null) {
                    CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.FaceSampleGuid = face.Guid;
                    // A default name is replaced by the recognized title, cut to
                    // CONFIG_NAME_MAX_LENGHT characters. IsDefaultName is then cleared, so later
                    // samples no longer rename the configuration.
                    if (CurrentConfiguration.Header.IsDefaultName && !string.IsNullOrEmpty(face.RecognizedTitle)) {
                        CurrentConfiguration.Header.Name = face.RecognizedTitle.Length > Constants.CONFIG_NAME_MAX_LENGHT ? face.RecognizedTitle.Substring(0, Constants.CONFIG_NAME_MAX_LENGHT) : face.RecognizedTitle;
                        CurrentConfiguration.Header.IsDefaultName = false;
                    }
                }
                // Published through the Prism event aggregator even when face is null, in which
                // case NewFaceSample is null.
                EventService.Aggregator.GetEvent<ScreenshotChanged>().Publish(new ScreenshotChangedEventArgs() {NewFaceSample = face});
                FireIsSaved(false);
            }       
        }

        /// <summary>
        /// Creates a zero-sized zone at the canvas origin.
        /// </summary>
        public ItemZone AddNewItemZone() {
            return AddNewItemZone(0,0,0,0);
        }

        /// <summary>
        /// Returns null without a configuration. Otherwise it creates a linked ItemZoneDef and
        /// ItemZone that share one Guid, registers both in the configuration, raises ZoneAdded and
        /// marks the configuration unsaved.
        /// </summary>
        public ItemZone AddNewItemZone(double canvasLeft, double canvasTop, double width, double height) {
            if (CurrentConfiguration == null) {
                return null;
            }

            ItemZoneDef zoneDef = new ItemZoneDef();
            // The name is taken before the definition is added, so the definition does not count
            // itself. With base "Zone" and existing "Zone 1" and "Zone 3", the result is "Zone 4".
            zoneDef.Name = EnsureUniqueName(zoneDef);
            zoneDef.Guid = Guid.NewGuid();
            zoneDef.AnchorType = AnchorType.None;
            zoneDef.RecognitionTechnology = CurrentConfiguration.Header.DefaultRecognitionTechnology;
            zoneDef.OCRSettingsGuid = CurrentConfiguration.Header.DefaultOCRSettingsGuid;
            // Without this subscription, later edits to the technology, OCR settings, anchor type
            // or anchor link would not reach HandlePropertyChange.
            zoneDef.PropertyChanged += new PropertyChangedEventHandler(itemZoneDef_PropertyChanged);
            
            ItemZone iz = new ItemZone();
            iz.DefGuid = zoneDef.Guid;
            // DWRectangle takes top, left, height, width here, which is not the order of this
            // method's parameters.
            iz.BoundingBox = new DWRectangle(canvasTop, canvasLeft, height, width);
            iz.Definition = zoneDef;

            SetRuntimeProperties(iz);

            // Both the definition and the zone are in the configuration before ZoneAdded fires, so
            // handlers can look them up.
            CurrentConfiguration.Body.ZoneDefs.Add(zoneDef);
            CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Zones.Add(iz);
            if (ZoneAdded != null) {
                ZoneAdded(this, iz, zoneDef);
            }
            FireIsSaved(false);
            return iz;
        }

        private void itemZoneDef_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            HandlePropertyChange(sender, e);
        }

        /// <summary>
        /// Handles changes on various properties of SourceZoneDef and AnchorDef
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandlePropertyChange(object sender, PropertyChangedEventArgs e) {
            // if we change RecognitionTechnology or OCR zone definition settings
            if (e.PropertyName.Equals("RecognitionTechnology") 
                || e.PropertyName.Equals("OCRSettingsGuid")) {
                // The sender may be a zone or an anchor definition, and the zone case is checked
                // first. The configuration is marked unsaved even when no handler is subscribed.
                SourceZoneDef szDef = sender as SourceZoneDef;
                AnchorDef t_AnchorDef = sender as AnchorDef;

                if (szDef != null && ZoneRecSettingsChanged != null) {
                    ZoneRecSettingsChanged(this, CurrentConfiguration.GetZoneByDefGuid(szDef.Guid), szDef);
                }
                else if (t_AnchorDef != null && AnchorRecSettingsChanged != null) {
                    AnchorRecSettingsChanged(this, CurrentConfiguration.GetAnchorByDef(t_AnchorDef.Guid), t_AnchorDef);
                }
                FireIsSaved(false);
            }
            // if we change the anchor type of an AnchoredZone
            else if (e.PropertyName.Equals("AnchorType")) {
                SourceZoneDef rz = sender as SourceZoneDef;
                if (rz != null) {
                    Zone t_AnchoredZone = CurrentConfiguration.GetZoneByDefGuid(rz.Guid);
                    if (t_AnchoredZone != null) {
                        // After an anchor type change, the zone's deltas are recalculated against
                        // the first face sample's image.
                        CommonHelper.CalculateZoneDeltas(t_AnchoredZone, CurrentConfiguration.GetFirstFaceSample().Image, true);
                    }                    
                }
                FireIsSaved(false);
            }
            // if we change the zone-anchor association
            else if (e.PropertyName.Equals("AnchorDefGuid")) {
                SourceZoneDef rz = sender as SourceZoneDef;
                if (rz != null) {
                    Zone t_RecognitionZone = CurrentConfiguration.GetZoneByDefGuid(rz.Guid);
                    if (t_RecognitionZone != null) {
                        // Relinks the zone to the anchor found by its new AnchorDefGuid. Property
                        // names other than the ones checked here are ignored and do not mark the
                        // configuration unsaved.
                        t_RecognitionZone.RelativeElement = CurrentConfiguration.GetAnchorByDef(rz.AnchorDefGuid);
                    }
                }
                FireIsSaved(false);
            }
        }

        /// <summary>
        /// Anchor definition changes go through the same handler as zone changes.
        /// </summary>
        private void anchorDef_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            HandlePropertyChange(sender, e);
        }

        /// <summary>
        /// List zone definition changes go through the same handler as well.
        /// </summary>
        private void listZoneDef_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            HandlePropertyChange(sender, e);
        }

        /// <summary>
        /// Uses the localized type name as the base and always appends a number, because
        /// addNumberToFirst is true.
        /// </summary>
        private string EnsureUniqueName(ElementDef def) {
            string t_NameBase = string.Concat(GetLocalizedTypeName(def));
            return EnsureUniqueName(t_NameBase, true);
        }

        /// <summary>
        /// Returns nameBase, a space, and one more than the highest trailing number among
        /// definitions whose names start with nameBase; the minimum is 1. If no name matches
        /// ignoring case and addNumberToFirst is false, nameBase is returned unchanged. The count
        /// ignores case but the numbering loop does not. Example: "Anchor", "Anchor 2" and "Anchor
        /// x" give "Anchor 3".
        /// </summary>
        public string EnsureUniqueName(string nameBase, bool addNumberToFirst) {
            int t_MaxNumber = 1;
            int number;
            var t_Defs = CurrentConfiguration.GetAllElementDefs();
            int t_MatchCount = t_Defs.Where(e => e.Name.ToLower().StartsWith(nameBase.ToLower())).Count();
            if (t_MatchCount == 0 && !addNumberToFirst) {
                return nameBase;
            }
            foreach (ElementDef t_Element in t_Defs) {
                if (t_Element.Name.StartsWith(nameBase)) {
                    string[] t_NameParts = t_Element.Name.Split(' ');
                    if (t_NameParts.Length >= 1) {
                        string t_LastPart = t_NameParts[t_NameParts.Length - 1];
                        // A last word that is not a number makes int.Parse throw, and that name is
                        // skipped.
                        try {
                            number = int.Parse(t_LastPart.Trim());
                            if (t_MaxNumber <= number) {
                                t_MaxNumber = number + 1; // increase where available
                            }
                        } catch (Exception) {
                        }
                    }
                }
            }
            return nameBase + " " + t_MaxNumber;
        }

        /// <summary>
        /// Maps each known definition type to its localized label; any other type gives an empty
        /// string.
        /// </summary>
        private string GetLocalizedTypeName(ElementDef def) {
            if (def is ItemZoneDef) {
                return LangWrapper.LocalizationHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtItemZone");
            }
            if (def is ListZoneDef) {
                return LangWrapper.LocalizationHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtListZone");
            }
            if (def is AnchorDef) {
                return LangWrapper.LocalizationHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtAnchor");
            }
            if (def is SmartConnectButtonDef) {
                return LangWrapper.LocalizationHandler.GetLocalizedString("Configurator_ConnectPage_ElementsTabsheet_txtSmartConnectButton");
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns fixed, non-localized identifiers for the same four types, and an empty string
        /// for others.
        /// </summary>
        private string GetTypeName(ElementDef def) {
            if (def is ItemZoneDef) {
                return "ItemZone";
            } 
            if (def is ListZoneDef) {
                return "ListZone"; 
            } 
            if (def is AnchorDef) {
                return "Anchor";
            } 
            if (def is SmartConnectButtonDef) {
                return "SCButton";
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Add and remove pass subscribers straight to the anchorAdded delegate field.
        /// </summary>
        public event AnchorAddedDelegate AnchorAdded {
            add { anchorAdded += value; }
            remove { anchorAdded -= value; }
        }

        /// <summary>
        /// AnchorMoved and AnchorRemoved share the AnchorModifiedDelegate type but keep separate
        /// delegate fields.
        /// </summary>
        public event AnchorModifiedDelegate AnchorMoved {
            add { anchorMoved += value; }
            remove { anchorMoved -= value; }
        }

        public event AnchorModifiedDelegate AnchorRemoved {
            add { anchorRemoved += value; }
            remove { anchorRemoved -= value; }
        }
    }
}
