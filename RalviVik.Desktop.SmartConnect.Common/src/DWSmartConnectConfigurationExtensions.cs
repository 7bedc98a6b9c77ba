/*
 * Extension helpers that navigate a SmartConnectConfiguration. Its header's recognition target
 * holds fields whose value targets carry incoming connections. Its body holds element definitions
 * (zone, anchor, control and area defs) and a layout whose first face layout holds the placed
 * elements. Placed elements link to their definition when their DefGuid equals the def's Guid. The
 * iterator methods are lazy, so nothing is read until the result is enumerated, and the Guid
 * lookups return null when no item matches. Other helpers copy sequences into
 * ObservableCollections and remove a definition from its list by Guid.
 */
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Area = RalviVik.WAFServices.DataContracts.SmartConnect.Area;
namespace RalviVik.Desktop.SmartConnect.Common {
    public static class DWSmartConnectConfigurationExtensions {
        /// <summary>
        /// Returns false for a null collection instead of throwing; otherwise a linear scan that
        /// stops at the first header whose Guid matches.
        /// </summary>
        public static bool ContainsHeaderGuid(this ObservableCollection<SmartConnectHeader> headers, Guid guid) {
            if (headers == null) {
                return false;
            }
            foreach (SmartConnectHeader header in headers) {
                if (header.Guid == guid) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds a new collection with one RecognitionField per DialogField, in the same order,
        /// copying DBName, DisplayName and Type; an empty list yields an empty collection.
        /// </summary>
        public static ObservableCollection<RecognitionField> ToRecognitionFields(this List<DialogField> fields) {
            ObservableCollection<RecognitionField> result = new ObservableCollection<RecognitionField>();
            foreach (DialogField dialogField in fields) {
                RecognitionField item = new RecognitionField {
                    DBFieldName = dialogField.DBName,
                    DlgLabel = dialogField.DisplayName,
                    DWFieldType = dialogField.Type
                };
                result.Add(item);
            }
            return result;
        }
        /// <summary>
        /// Lazily walks fields, then each field's value targets, then their incoming connections,
        /// and yields connections in that nested order; the configuration is read only as the
        /// result is enumerated.
        /// </summary>
        public static IEnumerable<Connection> GetAllConnections(this SmartConnectConfiguration config) {
            foreach (RecognitionField fld in config.Header.Target.Fields) {
                foreach (ConnectionTarget con in fld.ValueTargets) {
                    foreach (Connection cn in con.IncomingConnection) {
                        yield return cn;
                    }
                }
            }
        }
        public static IEnumerable<Connection> GetAllConnectionsForZone(this SmartConnectConfiguration config, Guid zoneGuid) {
            foreach (RecognitionField fld in config.Header.Target.Fields) {
                foreach (ConnectionTarget con in fld.ValueTargets) {
                    foreach (Connection cn in con.IncomingConnection) {
                        // Connections with no source zone are skipped, which also keeps the Guid
                        // read from dereferencing null.
                        if ((cn.SourceZone != null) && (cn.SourceZone.Guid == zoneGuid)) {
                            yield return cn;
                        }
                    }
                }
            }
        }
        public static IEnumerable<Zone> GetAllZones(this SmartConnectConfiguration s) {
            return s.GetFirstFaceLayout().Zones;
        }
        public static IEnumerable<ZoneDef> GetAllZoneDefs(this SmartConnectConfiguration s) {
            return s.Body.ZoneDefs;
        }
        /// <summary>
        /// FirstOrDefault gives null when no element has that Guid, because T is bound to a class
        /// type; only the first match is returned.
        /// </summary>
        private static T FindByGuid<T>(this IEnumerable<T> sequence, Guid guid) where T: RalviVik.WAFServices.DataContracts.SmartConnect.Element {
            return sequence.FirstOrDefault<T>(((Func<T, bool>)((T zone) => (zone.Guid == guid))));
        }
        /// <summary>
        /// Same search as FindByGuid but on DefGuid, the link from a placed element to its
        /// definition, so it returns the first element placed from that definition.
        /// </summary>
        private static T FindByDefGuid<T>(this IEnumerable<T> sequence, Guid defGuid) where T: RalviVik.WAFServices.DataContracts.SmartConnect.Element {
            return sequence.FirstOrDefault<T>(((Func<T, bool>)((T zone) => (zone.DefGuid == defGuid))));
        }
        /// <summary>
        /// Matches a definition's own Guid, which is the value that placed elements hold in
        /// DefGuid.
        /// </summary>
        private static T FindDefByGuid<T>(this IEnumerable<T> sequence, Guid guid) where T: RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef {
            return sequence.FirstOrDefault<T>(((Func<T, bool>)((T def) => (def.Guid == guid))));
        }
        public static FaceSample GetFirstFaceSample(this SmartConnectConfiguration s) {
            return s.Body.Sample.FaceSamples.FaceSample;
        }
        public static FaceLayout GetFirstFaceLayout(this SmartConnectConfiguration s) {
            return s.GetFirstFace().FaceLayouts.FaceLayout;
        }
        /// <summary>
        /// Reads the single Face held by Faces; GetFirstFaceLayout and every element lookup here go
        /// through this path, so a null link anywhere along it throws NullReferenceException.
        /// </summary>
        public static Face GetFirstFace(this SmartConnectConfiguration s) {
            return s.Body.Layout.Faces.Face;
        }
        public static Zone GetZone(this SmartConnectConfiguration s, Guid guid) {
            return s.GetFirstFaceLayout().Zones.FindByGuid<Zone>(guid);
        }
        public static Zone GetZoneByDefGuid(this SmartConnectConfiguration s, Guid defGuid) {
            return s.GetFirstFaceLayout().Zones.FindByDefGuid<Zone>(defGuid);
        }
        public static Anchor GetAnchorByDef(this SmartConnectConfiguration s, Guid defGuid) {
            return s.GetFirstFaceLayout().Anchors.FindByDefGuid<Anchor>(defGuid);
        }
        public static IEnumerable<Anchor> GetAllAnchors(this SmartConnectConfiguration s) {
            return s.GetFirstFaceLayout().Anchors;
        }
        /// <summary>
        /// With false it returns the body's own collection; with true it builds a new collection
        /// headed by a placeholder def named "Not assigned" followed by the body's defs, so adding
        /// or removing items in that result leaves Body.AnchorDefs unchanged.
        /// </summary>
        public static IEnumerable<AnchorDef> GetAllAnchorDefs(this SmartConnectConfiguration s, bool AddEmptyElementOnTop) {
            if (!AddEmptyElementOnTop) {
                return s.Body.AnchorDefs;
            }
            ObservableCollection<AnchorDef> result = new ObservableCollection<AnchorDef>();
            result.Add(new AnchorDef {
                Guid = Guid.Empty,
                Name = "Not assigned"
            });
            foreach (AnchorDef anchor in s.Body.AnchorDefs) {
                result.Add(anchor);
            }
            return result;
        }
        public static IEnumerable<AnchorDef> GetAllAnchorDefs(this SmartConnectConfiguration s) {
            return s.GetAllAnchorDefs(false);
        }
        public static Anchor GetAnchor(this SmartConnectConfiguration s, Guid guid) {
            return s.GetFirstFaceLayout().Anchors.FindByGuid<Anchor>(guid);
        }
        /// <summary>
        /// Finds the field whose value target at index 0 or 1 holds this very collection, reports
        /// that index through valueTargetsIndex, and returns null with index -1 when nothing
        /// matches; for example, a field with two targets whose second holds valueTarget gives
        /// index 1.
        /// </summary>
        public static RecognitionField GetField(this SmartConnectConfiguration s, ObservableCollection<Connection> valueTarget, out int valueTargetsIndex) {
            valueTargetsIndex = -1;
            foreach (RecognitionField field in s.Header.Target.Fields) {
                // A field with no value targets is skipped and the search goes on with the next
                // field.
                if (field.ValueTargets.Count < 1) {
                    continue;
                }
                if (field.ValueTargets[0].IncomingConnection == valueTarget) {
                    valueTargetsIndex = 0;
                    return field;
                }
                // Index 1 is checked only when the field has exactly two value targets.
                if ((field.ValueTargets.Count == 2) && (field.ValueTargets[1].IncomingConnection == valueTarget)) {
                    valueTargetsIndex = 1;
                    return field;
                }
            }
            return null;
        }
        public static IEnumerable<DWControl> GetAllControls(this SmartConnectConfiguration s) {
            return s.GetFirstFaceLayout().Controls;
        }
        public static IEnumerable<ControlDef> GetAllControlDefs(this SmartConnectConfiguration s) {
            return s.Body.ControlDefs;
        }
        public static DWControl GetControl(this SmartConnectConfiguration s, Guid guid) {
            return s.GetFirstFaceLayout().Controls.FindByGuid<DWControl>(guid);
        }
        public static IEnumerable<Area> GetAllAreas(this SmartConnectConfiguration s) {
            return s.GetFirstFaceLayout().Areas;
        }
        public static IEnumerable<AreaDef> GetAllAreaDefs(this SmartConnectConfiguration s) {
            return s.Body.AreaDefs;
        }
        public static Area GetArea(this SmartConnectConfiguration s, Guid guid) {
            return s.GetFirstFaceLayout().Areas.FindByGuid<Area>(guid);
        }
        /// <summary>
        /// Searches zones, anchors, controls and areas of the first face layout, in that order, and
        /// returns the first element whose Guid matches, or null.
        /// </summary>
        public static RalviVik.WAFServices.DataContracts.SmartConnect.Element FindElement(this SmartConnectConfiguration s, Guid guid) {
            return s.GetAllElements().FindByGuid<RalviVik.WAFServices.DataContracts.SmartConnect.Element>(guid);
        }
        /// <summary>
        /// Matches the def's own Guid across zone, anchor, control and area defs and returns the
        /// first hit, or null.
        /// </summary>
        public static RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef FindElementDef(this SmartConnectConfiguration s, Guid guid) {
            return s.GetAllElementDefs().FindDefByGuid<RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef>(guid);
        }
        /// <summary>
        /// Lazy concatenation; its order decides which element FindElement returns if a Guid
        /// appears in more than one kind.
        /// </summary>
        public static IEnumerable<RalviVik.WAFServices.DataContracts.SmartConnect.Element> GetAllElements(this SmartConnectConfiguration s) {
            foreach (Zone x in s.GetAllZones()) {
                yield return x;
            }
            foreach (Anchor x in s.GetAllAnchors()) {
                yield return x;
            }
            foreach (DWControl x in s.GetAllControls()) {
                yield return x;
            }
            foreach (Area x in s.GetAllAreas()) {
                yield return x;
            }
        }
        public static IEnumerable<RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef> GetAllElementDefs(this SmartConnectConfiguration s) {
            foreach (ZoneDef x in s.GetAllZoneDefs()) {
                yield return x;
            }
            // Uses the overload without the placeholder, so only the body's real anchor defs are
            // yielded.
            foreach (AnchorDef x in s.GetAllAnchorDefs()) {
                yield return x;
            }
            foreach (ControlDef x in s.GetAllControlDefs()) {
                yield return x;
            }
            foreach (AreaDef x in s.GetAllAreaDefs()) {
                yield return x;
            }
        }
        public static bool HasImage(this SmartConnectConfiguration s) {
            // The checks run left to right and short-circuit, so each later read happens only
            // after the earlier parts are known non-null; an image whose Data is an empty array
            // counts as having no image.
            return (s != null) && ((s.Body.Sample != null) && ((s.Body.Sample.FaceSamples.FaceSample != null) && (s.GetFirstFaceSample().Image != null) && ((s.GetFirstFaceSample().Image.Data != null) && (s.GetFirstFaceSample().Image.Data.Length >= 1))));
        }
        /// <summary>
        /// Returns null, not an empty collection, for a null source; otherwise copies the items in
        /// enumeration order.
        /// </summary>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerableList) {
            if (enumerableList != null) {
                ObservableCollection<T> result = new ObservableCollection<T>();
                foreach (T item in enumerableList) {
                    result.Add(item);
                }
                return result;
            }
            return null;
        }
        public static bool ContainsGuid(this ObservableCollection<RecognitionHeader> elements, Guid guid) {
            foreach (RecognitionHeader h in elements) {
                if (h.Guid == guid) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Looks up the element's DefGuid against each definition's Guid; the result is null if no
        /// definition has that Guid.
        /// </summary>
        public static RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef GetDefinition(this RalviVik.WAFServices.DataContracts.SmartConnect.Element elem, SmartConnectConfiguration s) {
            return s.GetAllElementDefs().FindDefByGuid<RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef>(elem.DefGuid);
        }
        /// <summary>
        /// The constraint TSource : TTarget makes every cast succeed; items are yielded lazily, one
        /// per source item.
        /// </summary>
        public static IEnumerable<TTarget> Downcast<TSource, TTarget>(this IEnumerable<TSource> sequence) where TSource: TTarget {
            foreach (TSource item in sequence) {
                yield return (TTarget)item;
            }
        }
        public static IEnumerable<RalviVik.WAFServices.DataContracts.SmartConnect.Element> DowncastToElements<TSource>(this IEnumerable<TSource> sequence) where TSource: RalviVik.WAFServices.DataContracts.SmartConnect.Element {
            return sequence.Downcast<TSource, RalviVik.WAFServices.DataContracts.SmartConnect.Element>();
        }
        public static IEnumerable<RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef> DowncastToElementDefs<TSource>(this IEnumerable<TSource> sequence) where TSource: RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef {
            return sequence.Downcast<TSource, RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef>();
        }
        /// <summary>
        /// Copies the four position and size values into rect, which keeps its identity, so
        /// anything already holding rect sees the new values.
        /// </summary>
        public static void SetValues(this DWRectangle rect, DWRectangle source) {
            rect.Height = source.Height;
            rect.Left = source.Left;
            rect.Top = source.Top;
            rect.Width = source.Width;
        }
        /// <summary>
        /// Stamps guid on the sample's image before storing the sample as the body's face sample; a
        /// null sample changes nothing and returns false.
        /// </summary>
        public static bool ChangeImage(this SmartConnectConfiguration s, FaceSample image, Guid guid) {
            if (image != null) {
                image.Image.Guid = guid;
                s.Body.Sample.FaceSamples.FaceSample = image;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Keys are dropped, and values come in Dictionary enumeration order, which is not defined.
        /// </summary>
        public static ObservableCollection<TValue> ToObservableCollection<TKey, TValue>(this Dictionary<TKey, TValue> Dict) {
            ObservableCollection<TValue> collection = new ObservableCollection<TValue>();
            foreach (TValue item in Dict.Values) {
                collection.Add(item);
            }
            return collection;
        }
        /// <summary>
        /// Linear scan returning the first definition with that Guid, or null.
        /// </summary>
        public static RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef GetElementDefByGuid(this IEnumerable<RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef> list, Guid guid) {
            foreach (RalviVik.WAFServices.DataContracts.SmartConnect.ElementDef def in list) {
                if (def.Guid == guid) {
                    return def;
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike FindByDefGuid, returns every element placed from that definition, lazily.
        /// </summary>
        public static IEnumerable<T> GetAllElementsByDef<T>(this IEnumerable<T> sequence, Guid defGuid) where T: RalviVik.WAFServices.DataContracts.SmartConnect.Element {
            return sequence.Where<T>(((Func<T, bool>)((T zone) => (zone.DefGuid == defGuid))));
        }
        /// <summary>
        /// OfType drops zone defs that are not SourceZoneDef before the anchor filter, so only
        /// source zone defs tied to that anchor def are returned.
        /// </summary>
        public static IEnumerable<SourceZoneDef> GetAllZonesByAnchor(this SmartConnectConfiguration config, Guid anchorDef) {
            return config.GetAllZoneDefs().OfType<SourceZoneDef>().Where<SourceZoneDef>(((Func<SourceZoneDef, bool>)((SourceZoneDef d) => (d.AnchorDefGuid == anchorDef))));
        }
        public static RecognitionField GetTargetFieldOfConnection(this SmartConnectConfiguration config, Connection connection) {
            RecognitionTarget recognitionTarget = null;
            RecognitionField foundField = null;
            // With no recognition target, the method returns null without scanning.
            if (config.Header.Target != null) {
                recognitionTarget = config.Header.Target;
                foreach (RecognitionField field in recognitionTarget.Fields) {
                    foreach (ConnectionTarget con in field.ValueTargets) {
                        foreach (Connection inCon in con.IncomingConnection) {
                            if (inCon == connection) {
                                foundField = field;
                                break;
                            }
                        }
                    }
                }
            }
            return foundField;
        }
        /// <summary>
        /// Removes at most the first def with a matching Guid, and a missing Guid leaves the list
        /// unchanged; the break ends the loop right after Remove, because enumerating an
        /// ObservableCollection after it changes throws InvalidOperationException.
        /// </summary>
        public static void DeleteAnchorDefByGuid(this ObservableCollection<AnchorDef> list, Guid guid) {
            foreach (AnchorDef def in list) {
                if (def.Guid == guid) {
                    list.Remove(def);
                    break;
                }
            }
        }
        /// <summary>
        /// Same first-match removal as for anchor defs, applied to zone defs.
        /// </summary>
        public static void DeleteZoneDefByGuid(this ObservableCollection<ZoneDef> list, Guid guid) {
            foreach (ZoneDef def in list) {
                if (def.Guid == guid) {
                    list.Remove(def);
                    break;
                }
            }
        }
        /// <summary>
        /// Same first-match removal, applied to control defs.
        /// </summary>
        public static void DeleteControlDefByGuid(this ObservableCollection<ControlDef> list, Guid guid) {
            foreach (ControlDef def in list) {
                if (def.Guid == guid) {
                    list.Remove(def);
                    break;
                }
            }
        }
        /// <summary>
        /// Same first-match removal, applied to area defs.
        /// </summary>
        public static void DeleteAreaDefByGuid(this ObservableCollection<AreaDef> list, Guid guid) {
            foreach (AreaDef def in list) {
                if (def.Guid == guid) {
                    list.Remove(def);
                    break;
                }
            }
        }
    }
}
