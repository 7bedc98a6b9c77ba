/*
 * Adds, moves, resizes and deletes elements of the current smart connect configuration: list
 * zones, the smart connect button, anchors, and connections feeding recognition field value
 * targets. The add methods build a definition with a fresh Guid and an element that points to it
 * both by DefGuid and through Definition. SetRuntimeProperties then gives the element its own Guid
 * and a relative container taken from the first face sample, and both objects are appended to the
 * body definition lists and the first face layout. Deletes remove the element first and drop its
 * definition only when no element in the first face layout still uses it, then clear the
 * connections or anchor references that depended on it. Most mutating methods raise the matching
 * event when it has subscribers and then call FireIsSaved(false) to mark the configuration
 * unsaved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.Common;
using RalviVik.Silverlight.GraphicalEditing;
using Anchor = RalviVik.WAFServices.DataContracts.SmartConnect.Anchor;
using static RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects.PublicDelegates;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public partial class SCModelProvider : ISCModelProvider
    {
        #region Implementation of ISCModelProvider

        /// <summary>
        /// Moves the item zone.
        /// </summary>
        public void MoveItemZone(Guid zoneGuid)
        {
            // CurrentConfiguration is not checked for null here, unlike the add and delete
            // methods; zoneDef is null when the found definition is not a ZoneDef, and handlers
            // receive it as it is.
            Zone zone = CurrentConfiguration.GetZone(zoneGuid);
            ZoneDef zoneDef = CurrentConfiguration.FindElementDef(zone.DefGuid) as ZoneDef;

            if (ZoneMoved != null)
            {
                ZoneMoved(this, zone, zoneDef);
            }

            // The configuration is marked unsaved whether or not any handler listens, and only
            // after handlers have run.
            FireIsSaved(false);
        }

        /// <summary>
        /// Called when [item zone resized].
        /// </summary>
        public void ResizeItemZone(Guid zoneGuid)
        {
            // Same lookup and flow as MoveItemZone; only the raised event differs.
            Zone zone = CurrentConfiguration.GetZone(zoneGuid);
            ZoneDef zoneDef = CurrentConfiguration.FindElementDef(zone.DefGuid) as ZoneDef;

            if (ZoneResized != null)
            {
                ZoneResized(this, zone, zoneDef);
            }

            FireIsSaved(false);
        }

        /// <summary>
        /// Adds new list zone.
        /// </summary>
        /// <returns>The new list zone.</returns>
        public ListZone AddNewListZone()
        {
            // Creates a zero-size zone at the canvas origin through the full overload.
            return AddNewListZone(0.0, 0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Adds new list zone.
        /// </summary>
        /// <returns>The new list zone.</returns>
        public ListZone AddNewListZone(double canvasLeft, double canvasTop, double width, double height)
        {
            // With no configuration loaded nothing is created and null is returned, so callers
            // must check the result.
            if (CurrentConfiguration == null)
            {
                return null;
            }

            // Create new list zone definition.
            ListZoneDef zoneDef = new ListZoneDef();
            // The new definition is not yet in ZoneDefs when its name is chosen.
            zoneDef.Name = EnsureUniqueName(zoneDef);
            zoneDef.Guid = Guid.NewGuid();
            zoneDef.AnchorType = AnchorType.Standard;
            // New definitions take the header's default recognition technology and OCR settings.
            zoneDef.RecognitionTechnology = CurrentConfiguration.Header.DefaultRecognitionTechnology;
            zoneDef.OCRSettingsGuid = CurrentConfiguration.Header.DefaultOCRSettingsGuid;
            // DeleteListZoneDef detaches this same handler when the definition is removed from
            // ZoneDefs.
            zoneDef.PropertyChanged += listZoneDef_PropertyChanged;
            
            // Create new list zone defining its boundaries and linking to appropriate zone definition.
            ListZone newZone = new ListZone();
            newZone.DefGuid = zoneDef.Guid;
            // Arguments go to the constructor as top, left, height, width rather than in this
            // method's left, top, width, height order; AddNewSmartConnectButton passes them the
            // same way.
            newZone.BoundingBox = new DWRectangle(canvasTop, canvasLeft, height, width);
            newZone.Definition = zoneDef;
            // Gives the zone a Guid separate from its definition's Guid, which is what later
            // lookups such as GetZone and GetAllConnectionsForZone take.
            SetRuntimeProperties(newZone);

            // Add list zone and zone definition to the smart connect configuration.
            CurrentConfiguration.Body.ZoneDefs.Add(zoneDef);
            // The definition goes into the body-wide list, while the element goes only into the
            // first face layout.
            CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Zones.Add(newZone);

            // Raised after both collections are updated, so handlers can already find the zone and
            // its definition in the configuration.
            if (ZoneAdded != null)
            {
                ZoneAdded(this, newZone, zoneDef);
            }

            FireIsSaved(false);
            return newZone;
        }

        /// <summary>
        /// Called when [smart connect button added].
        /// </summary>
        public SmartConnectButton AddNewSmartConnectButton()
        {
            return AddNewSmartConnectButton(0.0, 0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Called when [smart connect button added].
        /// </summary>
        public SmartConnectButton AddNewSmartConnectButton(double canvasLeft, double canvasTop, double width, double height)
        {
            if (CurrentConfiguration == null)
            {
                return null;
            }

            //create new control definition
            SmartConnectButtonDef controlDef = new SmartConnectButtonDef();
            // Name and caption are fixed strings with no uniqueness check, no PropertyChanged
            // handler is attached, and no added event is raised for buttons.
            controlDef.Name = "Smart Connect Button";
            controlDef.Guid = Guid.NewGuid();
            controlDef.Caption = "Smart Connect";

            //create new control
            SmartConnectButton newControl = new SmartConnectButton();
            newControl.DefGuid = controlDef.Guid;
            newControl.BoundingBox = new DWRectangle(canvasTop, canvasLeft, height, width);
            newControl.Definition = controlDef;
            SetRuntimeProperties(newControl);

            //add control and control definition to the smart connect configuration
            CurrentConfiguration.Body.ControlDefs.Add(controlDef);
            CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Controls.Add(newControl);

            FireIsSaved(false);
            return newControl;
        }

        /// <summary>
        /// Adds the new anchor.
        /// </summary>
        /// <param name="canvasLeft">The canvas left.</param>
        /// <param name="canvasTop">The canvas top.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns>Anchor</returns>
        public Anchor AddNewAnchor(double canvasLeft, double canvasTop, double width, double height)
        {
            // The rectangle is not stored on the anchor; it reaches only the anchorAdded handlers
            // as a fourth argument.
            DWRectangle relativeSize = new DWRectangle();
            relativeSize.Left = canvasLeft;
            relativeSize.Top = canvasTop;
            relativeSize.Width = width;
            relativeSize.Height = height;

            // When no configuration is loaded this returns null and no event is raised, but
            // FireIsSaved(false) below still runs.
            Anchor newAnchor = AddNewAnchor();
            if (newAnchor != null)
            {
                // The definition is found again through DefGuid; the event fires only if it
                // resolves to an AnchorDef and anchorAdded has subscribers.
                AnchorDef anchorDef = CurrentConfiguration.FindElementDef(newAnchor.DefGuid) as AnchorDef;
                if (anchorDef != null && anchorAdded != null)
                {
                    anchorAdded(this, newAnchor, anchorDef, relativeSize);
                }
            }
            FireIsSaved(false);

            return newAnchor;
        }

        /// <summary>
        /// Adds the new anchor.
        /// </summary>
        /// <returns>Anchor.</returns>
        public Anchor AddNewAnchor()
        {
            if (CurrentConfiguration == null)
            {
                return null;
            }

            //create new anchor definition
            AnchorDef anchorDef = new AnchorDef();
            anchorDef.Name = EnsureUniqueName(anchorDef);
            anchorDef.Guid = Guid.NewGuid();
            // New anchors start with a placeholder search string.
            anchorDef.SearchString = "Empty String";
            anchorDef.RecognitionTechnology = CurrentConfiguration.Header.DefaultRecognitionTechnology;
            anchorDef.OCRSettingsGuid = CurrentConfiguration.Header.DefaultOCRSettingsGuid;
            // DeleteAnchor detaches this handler before it removes the anchor.
            anchorDef.PropertyChanged += anchorDef_PropertyChanged;

            //create new anchor linking to its definition
            Anchor newAnchor = new Anchor();
            newAnchor.DefGuid = anchorDef.Guid;
            // No bounding box is set here; a position reaches listeners only through the other
            // overload's rectangle.
            newAnchor.Definition = anchorDef;
            SetRuntimeProperties(newAnchor);

            //add anchor and anchor definition to the smart connect configuration
            CurrentConfiguration.Body.AnchorDefs.Add(anchorDef);
            CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Anchors.Add(newAnchor);

            FireIsSaved(false);
            return newAnchor;
        }

        /// <summary>
        /// Reads CurrentConfiguration once and does nothing if none is loaded. Every add method
        /// calls it after the definition link is set; for example, a first face sample whose client
        /// area is top 0, left 0, width 1024 and height 768 gives the element a relative container
        /// with those same four values.
        /// </summary>
        private void SetRuntimeProperties(Element element)
        {
            SmartConnectConfiguration configuration = CurrentConfiguration;
            if (configuration != null)
            {
                // Create new element Guid.
                element.Guid = Guid.NewGuid();
                // Only the first face sample is consulted, whatever the number of faces.
                DWRectangle faceClientRectangle = configuration.GetFirstFaceSample().ClientArea;
                element.RelativeContainer.Top = faceClientRectangle.Top;
                element.RelativeContainer.Left = faceClientRectangle.Left;
                element.RelativeContainer.Height = faceClientRectangle.Height;
                element.RelativeContainer.Width = faceClientRectangle.Width;
            }
        }

        /// <summary>
        /// Adds the new connection.
        /// </summary>
        /// <param name="zoneId">The zone id.</param>
        /// <param name="valueTarget">The value target.</param>
        /// <returns></returns>
        public Connection AddNewConnection(Guid zoneId, ObservableCollection<Connection> valueTarget)
        {
            // The source kind follows the zone's runtime type: a ListZone gets a ListZoneSource
            // and any other zone an ItemZoneSource. Both carry the zone's DefGuid, not its own
            // Guid.
            Connection newConnection = new Connection();
            newConnection.Output = new ConnectionOutput();
            Zone sourceZone = CurrentConfiguration.GetZone(zoneId);
            newConnection.SourceZone = sourceZone;
            if (sourceZone is ListZone)
            {
                newConnection.Source = new ListZoneSource { ZoneDefGuid = sourceZone.DefGuid };
            }
            else
            {
                newConnection.Source = new ItemZoneSource { ZoneDefGuid = sourceZone.DefGuid };
            }

            // The owning field's type decides whether a culture-based date or number format is
            // prefilled; for field types other than Date and Decimal the source keeps no format.
            RecognitionField field = GetField(valueTarget);
            if (field != null)
            {
                switch (field.DWFieldType)
                {
                    case DWFieldType.Date:
                        ((ZoneSource)newConnection.Source).DateTimeFormat = CreateDateFormat();
                        break;
                    case DWFieldType.Decimal:
                        ((ZoneSource)newConnection.Source).NumberFormatDescription = CreateNumberFormat();
                        break;
                    default:
                        break;
                }
            }
            // A connection is still created and announced when valueTarget is null; it is simply
            // left without a target collection.
            if (valueTarget != null)
            {
                valueTarget.Add(newConnection);
            }
            newConnection.ValueTarget = valueTarget;

            if (ConnectionAdded != null)
            {
                ConnectionAdded(this, newConnection);
            }

            FireIsSaved(false);

            return newConnection;
        }

        /// <summary>
        /// Creates the date format.
        /// </summary>
        /// <returns></returns>
        private DateFormatString CreateDateFormat()
        {
            // For example, under the en-US culture, Culture becomes "en-US" and DateFormat that
            // culture's short date pattern.
            DateFormatString dateformat = new DateFormatString();
            dateformat.Culture = CurrentCulture.Name;
            dateformat.DateFormat = CurrentCulture.DateTimeFormat.ShortDatePattern;
            return dateformat;
        }

        /// <summary>
        /// Creates the number format.
        /// </summary>
        /// <returns></returns>
        private SimpleNumberFormatDescription CreateNumberFormat()
        {
            // For example, under de-DE the decimal separator is "," and the group separator ".";
            // the values are copied as strings, so later culture changes do not alter them.
            SimpleNumberFormatDescription numberFormat = new SimpleNumberFormatDescription();
            numberFormat.Culture = CurrentCulture.Name;
            numberFormat.DecimalSeparator = CurrentCulture.NumberFormat.NumberDecimalSeparator;
            numberFormat.GroupSeparator = CurrentCulture.NumberFormat.NumberGroupSeparator;
            numberFormat.NegativeSign = CurrentCulture.NumberFormat.NegativeSign;
            return numberFormat;
        }

        /// <summary>
        /// Finds the field whose value target owns valueTarget by comparing IncomingConnection
        /// collections by reference; the first match wins and null is returned when no field
        /// matches.
        /// </summary>
        private RecognitionField GetField(ObservableCollection<Connection> valueTarget)
        {
            foreach (RecognitionField field in CurrentConfiguration.Header.Target.Fields)
            {
                // A field with no value targets is skipped and the search goes on with the next
                // field.
                if (field.ValueTargets.Count < 1)
                {
                    continue;
                }

                if (field.ValueTargets[0].IncomingConnection == valueTarget)
                {
                    return field;
                }

                // The second value target is compared only when exactly two exist; a third or
                // later one is never checked.
                if (field.ValueTargets.Count == 2 && field.ValueTargets[1].IncomingConnection == valueTarget)
                {
                    return field;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the new fixed value.
        /// </summary>
        /// <param name="fixedValue">The fixed value.</param>
        /// <param name="valueTarget">The value target.</param>
        /// <returns></returns>
        public Connection AddNewFixedValue(ConnectionSource fixedValue, ObservableCollection<Connection> valueTarget)
        {
            // The caller supplies the source, so no source zone is set and no date or number
            // format is added.
            Connection newConnection = new Connection();
            newConnection.Output = new ConnectionOutput();
            newConnection.Source = fixedValue;
            if (valueTarget != null)
            {
                valueTarget.Add(newConnection);
            }
            newConnection.ValueTarget = valueTarget;
            if (ConnectionAdded != null)
            {
                ConnectionAdded(this, newConnection);
            }
            
            FireIsSaved(false);

            return newConnection;
        }

        #region Delete methods

        /// <summary>
        /// Deletes the element zone.
        /// </summary>
        public void DeleteItemZone(Guid id)
        {
            // This returns silently when no configuration is loaded, the Guid is not an item zone,
            // or its definition is not an ItemZoneDef.
            if (CurrentConfiguration == null)
            {
                return;
            }
            // The cast filters out list zones, which DeleteListZone handles instead.
            Zone element = CurrentConfiguration.GetZone(id) as ItemZone;
            ItemZoneDef elementDef = null;
            if (element != null)
            {
                elementDef = CurrentConfiguration.FindElementDef(element.DefGuid) as ItemZoneDef;
                if (elementDef != null)
                {
                    // The zone is removed before counting so it does not count itself. For
                    // example, with two zones sharing one definition, deleting the first leaves a
                    // count of 1 and the definition stays; deleting the second gives 0 and removes
                    // it.
                    CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Zones.Remove(element);
                    int count =
                        CurrentConfiguration.GetFirstFaceLayout().Zones.GetAllElementsByDef(element.DefGuid).Count();
                    if (count == 0)
                    {
                        DeleteItemZoneDef(elementDef);
                    }

                    // Connections are matched by the zone's own Guid and copied to a list first,
                    // because DeleteConnection removes them from the IncomingConnection
                    // collections while this loop runs.
                    List<Connection> connectionsToDelete = CurrentConfiguration.GetAllConnectionsForZone(element.Guid).ToList();
                    foreach (Connection connection in connectionsToDelete)
                    {
                        DeleteConnection(connection.Guid);
                    }
                    if (ZoneRemoved != null)
                    {
                        // Handlers receive the definition even when it has just been removed from
                        // ZoneDefs.
                        ZoneRemoved(this, element, elementDef);
                    }
                    FireIsSaved(false);
                }
            }
        }

        private void DeleteItemZoneDef(ItemZoneDef zoneDef)
        {
            if (CurrentConfiguration != null)
            {
                // Detaching the handler stops the removed definition from notifying this provider.
                zoneDef.PropertyChanged -= itemZoneDef_PropertyChanged;
                CurrentConfiguration.Body.ZoneDefs.Remove(zoneDef);
            }
        }

        /// <summary>
        /// Deletes the element zone.
        /// </summary>
        public void DeleteListZone(Guid id)
        {
            if (CurrentConfiguration == null)
            {
                return;
            }
            // Same steps as DeleteItemZone, restricted to list zones and their ListZoneDef.
            Zone element = CurrentConfiguration.GetZone(id) as ListZone;
            ListZoneDef elementDef = null;
            if (element != null)
            {
                elementDef = CurrentConfiguration.FindElementDef(element.DefGuid) as ListZoneDef;
                if (elementDef != null)
                {
                    CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Zones.Remove(element);
                    int count =
                        CurrentConfiguration.GetFirstFaceLayout().Zones.GetAllElementsByDef(element.DefGuid).Count();
                    if (count == 0)
                    {
                        DeleteListZoneDef(elementDef);
                    }

                    List<Connection> connectionsToDelete = CurrentConfiguration.GetAllConnectionsForZone(element.Guid).ToList();
                    foreach (Connection connection in connectionsToDelete)
                    {
                        DeleteConnection(connection.Guid);
                    }
                    if (ZoneRemoved != null)
                    {
                        ZoneRemoved(this, element, elementDef);
                    }
                    FireIsSaved(false);
                }
            }
        }

        private void DeleteListZoneDef(ListZoneDef zoneDef)
        {
            if (CurrentConfiguration != null)
            {
                // Detaches the handler that AddNewListZone attached.
                zoneDef.PropertyChanged -= listZoneDef_PropertyChanged;
                CurrentConfiguration.Body.ZoneDefs.Remove(zoneDef);
            }
        }

        /// <summary>
        /// Deletes the element anchor.
        /// </summary>
        public void DeleteAnchor(Guid id)
        {
            if (CurrentConfiguration == null)
            {
                return;
            }

            // Anchors are looked up through GetAnchor, and the cast check on the definition plays
            // the role the zone deletes' type filter does.
            Anchor element = CurrentConfiguration.GetAnchor(id);
            AnchorDef elementDef = null;
            if (element != null)
            {
                elementDef = CurrentConfiguration.FindElementDef(element.DefGuid) as AnchorDef;
                if (elementDef != null)
                {
                    // The handler is detached here, before the usage count, so DeleteAnchorDef
                    // only removes the definition from the list.
                    elementDef.PropertyChanged -= anchorDef_PropertyChanged;
                    CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Anchors.Remove(element);
                    int count =
                        CurrentConfiguration.GetFirstFaceLayout().Anchors.GetAllElementsByDef(element.DefGuid).Count();
                    if (count == 0)
                    {
                        DeleteAnchorDef(elementDef);
                    }

                    // This reset runs whether or not the anchor definition was removed: every
                    // source zone definition referring to it goes back to Standard anchoring with
                    // an empty anchor Guid.
                    List<SourceZoneDef> zones = CurrentConfiguration.GetAllZonesByAnchor(elementDef.Guid).ToList();
                    foreach (SourceZoneDef zone in zones)
                    {
                        // update reference on anchor under changing, set type=normal and guid to default for it
                        zone.AnchorType = AnchorType.Standard;
                        zone.AnchorDefGuid = Guid.Empty;
                    }
                    if (anchorRemoved != null)
                    {
                        // Raised after the element, the definition if unused, and the zone
                        // references have all been updated.
                        anchorRemoved(this, element, elementDef);
                    }
                    FireIsSaved(false);
                }
            }
        }

        private void DeleteAnchorDef(AnchorDef anchorDef)
        {
            if (CurrentConfiguration != null)
            {
                // Only removes the definition; the handler has already been detached by
                // DeleteAnchor.
                CurrentConfiguration.Body.AnchorDefs.Remove(anchorDef);
            }
        }

        /// <summary>
        /// Deletes the connection.
        /// </summary>
        /// <param name="id">The id.</param>
        public void DeleteConnection(Guid id)
        {
            // Walks every field's value targets and their incoming connections; nothing happens if
            // no configuration is loaded or no connection has this Guid.
            if (CurrentConfiguration != null)
            {
                foreach (RecognitionField field in CurrentConfiguration.Header.Target.Fields)
                {
                    foreach (ConnectionTarget target in field.ValueTargets)
                    {
                        foreach (Connection connection in target.IncomingConnection)
                        {
                            if (connection.Guid == id)
                            {
                                // On a match the connection is removed, ConnectionRemoved is
                                // raised, the configuration is marked unsaved and
                                // LinkDeletedExternallyEvent is published with the same id.
                                target.IncomingConnection.Remove(connection);
                                
                                if (ConnectionRemoved != null)
                                {
                                    ConnectionRemoved(this, connection);
                                }
                                FireIsSaved(false);
                                EventService.Aggregator.GetEvent<LinkDeletedExternallyEvent>().Publish(new LinkDeletedExternallyEventArgs(id));
                                // Enumeration must stop after the removal, because continuing over
                                // a changed collection throws. The break leaves only the innermost
                                // loop, so the remaining targets are still scanned, and a Guid
                                // present in several targets is removed from each, with one set of
                                // notifications per removal.
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion Delete methods
        #endregion Implementation of ISCModelProvider
    }
}
