namespace RalviVik.Jobs.Config {
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Windows;
    using System;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

 


    [System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
public class RecognizeActConfig : ProcessConfig {
    
    private RecognitionHeader headerField;
    
    private RecognitionBody bodyField;
    
    private bool enabledField;
    
    private bool enabledFieldSpecified;
    
    [System.Runtime.Serialization.DataMemberAttribute()]

public RecognitionHeader Header {
        get {
            return this.headerField;
        }
        set {
            this.headerField = value;
            this.RaisePropertyChanged("Header");
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]

public RecognitionBody Body {
        get {
            return this.bodyField;
        }
        set {
            this.bodyField = value;
            this.RaisePropertyChanged("Body");
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool Enabled {
        get {
            return this.enabledField;
        }
        set {
            this.enabledField = value;
            this.RaisePropertyChanged("Enabled");
        }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EnabledSpecified {
        get {
            return this.enabledFieldSpecified;
        }
        set {
            this.enabledFieldSpecified = value;
            this.RaisePropertyChanged("EnabledSpecified");
        }
    }



	// --------------------------------------------------------------

	public void AddItemZone(ItemZone itemZone, ItemZoneDef itemZoneDef, FaceLayout faceLayout) {
		string itemZoneName = EnsureUniqueName(itemZoneDef);
		AddItemZone(itemZoneName, itemZone, itemZoneDef, faceLayout);
	}

	public void AddItemZone(string name, ItemZone itemZone, ItemZoneDef itemZoneDef, FaceLayout faceLayout) {
		itemZoneDef.Name = name;
		itemZoneDef.RecognitionTechnology = this.Header.DefaultRecognitionTechnology;
		itemZoneDef.OCRSettingsGuid = this.Header.DefaultOCRSettingsGuid;
		itemZone.DefGuid = itemZoneDef.Guid;
		itemZone.Definition = itemZoneDef;

		SetRuntimeProperties( (Element) itemZone);

		this.Body.ZoneDefs.Add(itemZoneDef);
		faceLayout.Zones.Add(itemZone);
		}
		

	// --------------------------------------------------------------


	/// <summary>
	/// Adds a segment of a multipage table. The TableZoneDef is added to the Lists of the RecognizeActConfig.
	/// The TableZone is added to the FaceLayout with the given face index.
	/// The TableZone is inserted at the proper position in the TableDef segment list.
	/// </summary>
	/// <returns>The index of the new segment in the segment list of the TableDef.</returns>
	public int AddTableSegment(Guid tableDefGuid, TableZone tableZone, TableZoneDef tableZoneDef, int faceIndex) {
		TableDef tableDef = GetTableDef(tableDefGuid);
		FaceLayout faceLayout = this.Body.FaceLayouts[faceIndex];

		AddTableZone(tableDef, tableZone, tableZoneDef, faceLayout);
		return InsertSegmentGuid(tableDef.SegmentTableZones, tableZone.SegmentGuid, faceIndex);
        }

	private int InsertSegmentGuid(ObservableCollection<Guid> segmentGuids, Guid newSegGuid, int newFaceIndex) {
		if (segmentGuids.Count == 0) {
			segmentGuids.Add(newSegGuid);
			return 0;
		}

		TableZone tableZone;
		int tableSegmentFaceIndex = -1;
		int i = 0;

		// locate the next table segment that appears after the new segment
		while (tableSegmentFaceIndex < newFaceIndex && i < segmentGuids.Count) {
			tableZone = GetSegmentTableZone(segmentGuids[i], out tableSegmentFaceIndex);
			i++;
			}
		if (tableSegmentFaceIndex >= newFaceIndex) i--;

		segmentGuids.Insert(i, newSegGuid);
		return i;
        }

	// --------------------------------------------------------------

	public void AddTableZone(TableDef tableDef, TableZone tableZone, TableZoneDef tableZoneDef, FaceLayout faceLayout) {
		tableZoneDef.RecognitionTechnology = this.Header.DefaultRecognitionTechnology;
		tableZoneDef.OCRSettingsGuid = this.Header.DefaultOCRSettingsGuid;
		tableZone.DefGuid = tableZoneDef.Guid;
		tableZone.Definition = tableZoneDef;

		this.Body.ZoneDefs.Add(tableZoneDef);
		faceLayout.Zones.Add(tableZone);
		}
		
	// --------------------------------------------------------------

	public ItemGroup GetParentItemGroup(XmlItem xmlItem) {
		ItemGroup parent = null;

		if (this.Header.XmlTarget != null && this.Header.XmlTarget.Metadata != null &&
		    this.Header.XmlTarget.Metadata.Items != null) {
			parent = GetParentItemGroup_Recursive(null, this.Header.XmlTarget.Metadata.Items, xmlItem);
			}

		return parent;
		}

	public ItemGroup GetParentItemGroup_Recursive(ItemGroup parent, ObservableCollection<Item> items, XmlItem childItem) {
		ItemGroup parentResult = null;

		foreach (Item item in items) {
			if (item is XmlItem) {
				if (item == childItem) {
					parentResult = parent;
					break;
					}
				} else {
				ItemGroup group = item as ItemGroup;
				parentResult = GetParentItemGroup_Recursive(group, group.Items, childItem);
				if (parentResult != null) break;
				}
			}

		return parentResult;
		}

	// --------------------------------------------------------------


	public void AddBarcodeZone(BarcodeZone barcodeZone, BarcodeZoneDef barcodeZoneDef, FaceLayout faceLayout) {
		string barcodeZoneName = EnsureUniqueName(barcodeZoneDef);
		AddBarcodeZone(barcodeZoneName, barcodeZone, barcodeZoneDef, faceLayout);
		}

	public void AddBarcodeZone(string name, BarcodeZone barcodeZone, BarcodeZoneDef barcodeZoneDef, FaceLayout faceLayout) {
		barcodeZoneDef.Name = name;
		barcodeZoneDef.RecognitionTechnology = this.Header.DefaultRecognitionTechnology;
		barcodeZoneDef.OCRSettingsGuid = this.Header.DefaultOCRSettingsGuid;
		barcodeZone.DefGuid = barcodeZoneDef.Guid;
		barcodeZone.Definition = barcodeZoneDef;

		SetRuntimeProperties( (Element) barcodeZone);

		this.Body.ZoneDefs.Add(barcodeZoneDef);
		faceLayout.Zones.Add(barcodeZone);
		}

	// --------------------------------------------------------------

	public void AddAnchor(Anchor anchor, AnchorDef anchorDef, FaceLayout faceLayout) {
		string anchorName = EnsureUniqueName(anchorDef);
		AddAnchor(anchorName, anchor, anchorDef, faceLayout);
		}

	public void AddAnchor(string name, Anchor anchor, AnchorDef anchorDef, FaceLayout faceLayout) {
		anchorDef.Name = name;
		anchorDef.RecognitionTechnology = this.Header.DefaultRecognitionTechnology;
		anchorDef.OCRSettingsGuid = this.Header.DefaultOCRSettingsGuid;
		anchor.DefGuid = anchorDef.Guid;
		anchor.Definition = anchorDef;

		SetRuntimeProperties((Element) anchor);

		this.Body.AnchorDefs.Add(anchorDef);
		faceLayout.Anchors.Add(anchor);
		}

	// --------------------------------------------------------------

	private void AddZoneSource(Connection connection, Zone sourceZone) {
		if (sourceZone is ItemZone) {
			connection.Source = new ItemZoneSource() { ZoneDefGuid = sourceZone.DefGuid };
		} else if (sourceZone is ListZone) {
			connection.Source = new ListZoneSource() { ZoneDefGuid = sourceZone.DefGuid };
		} else if (sourceZone is ColumnZone) {
			ColumnZoneDef def = GetZoneDef(sourceZone.DefGuid) as ColumnZoneDef;
			TableDef tableDef = (def != null) ? GetTableDefOfColumn(def.ColumnDefGuid) : null;

			if (def != null && tableDef != null) {
				connection.Source = new ColumnZoneSource() {
					ZoneDefGuid = sourceZone.DefGuid,
					ColumnDefGuid = def.ColumnDefGuid,
					TableDefGuid = tableDef.Guid
				  };
				}
		} else if (sourceZone is BarcodeZone) {
			connection.Source = new BarcodeZoneSource() { ZoneDefGuid = sourceZone.DefGuid };
		} else if (sourceZone is MetaTextZone) {
			connection.Source = new MetaTextZoneSource() { ZoneDefGuid = sourceZone.DefGuid };
		} else if (sourceZone is MetaDateZone) {
			connection.Source = new MetaDateZoneSource() { ZoneDefGuid = sourceZone.DefGuid };
		} else if (sourceZone is MetaNumericZone) {
			connection.Source = new MetaNumericZoneSource() { ZoneDefGuid = sourceZone.DefGuid };
			}
		}

	public TableDef GetTableDefOfColumn(Guid containedColumnDefGuid) {
		TableDef tableDef = null;

		if (this.Body.TableDefs != null) {
			foreach (TableDef tDef in this.Body.TableDefs) {
				foreach (ColumnDef colDef in tDef.Columns) {
					if (colDef.Guid == containedColumnDefGuid) {
						tableDef = tDef;
						break;
						}
					}
				if (tableDef != null) break;
				}
			}

		return tableDef;
		}

	public List<TableDef> GetMultiPageTablesOfEndAnchor(Anchor anchor) {
		int faceIndex = -1;

		List<TableDef> tableDefs = new List<TableDef>();
		TableDef tableDef;
		List<TableDef> result = new List<TableDef>();
		TableZone tableZone;
		TableZoneDef tableZoneDef;

		List<TableZoneDef> defList = GetTableZoneDefsByEndAnchor(anchor.DefGuid);
		foreach (TableZoneDef def in defList) {
			tableDef = this.GetTableDef(def.TableDefGuid);
			if (tableDef.SegmentTableZones.Count > 0 && !tableDefs.Contains(tableDef))
				tableDefs.Add(tableDef);
			}

		foreach (TableDef tDef in tableDefs) {
			tableZone = GetLastTableSegment(tDef, out faceIndex);
			tableZoneDef = GetTableZoneDef(tableZone.DefGuid);
			if (tableZoneDef.EndAnchorType == AnchorType.Custom && tableZoneDef.EndAnchorDefGuid == anchor.DefGuid) {
				result.Add(tDef);
				}
			}

		return result;
		}

	public bool IsTableSegment(Guid segmentGuid) {
		bool isSegment = false;

		if (this.Body.TableDefs != null) {
			foreach (TableDef tableDef in this.Body.TableDefs) {
				if (tableDef.SegmentTableZones != null) {
					foreach (Guid guid in tableDef.SegmentTableZones) {
						if (guid == segmentGuid) {
							isSegment = true;
							break;
							}
						}
					if (isSegment) break;
					}
				}
			}

		return isSegment;
		}

	public bool IsFirstTableSegment(Guid segmentGuid) {
		bool isFirst = false;

		if (this.Body.TableDefs != null) {
			foreach (TableDef tableDef in this.Body.TableDefs) {
				if (tableDef.SegmentTableZones != null && tableDef.SegmentTableZones.Count > 0) {
					if (tableDef.SegmentTableZones[0] == segmentGuid) {
						isFirst = true;
						break;
						}
					}
				}
			}

		return isFirst;
		}

	public bool IsLastTableSegment(Guid segmentGuid) {
		bool isLast = false;

		if (this.Body.TableDefs != null) {
			foreach (TableDef tableDef in this.Body.TableDefs) {
				if (tableDef.SegmentTableZones != null && tableDef.SegmentTableZones.Count > 0) {
					if (tableDef.SegmentTableZones[tableDef.SegmentTableZones.Count-1] == segmentGuid) {
						isLast = true;
						break;
						}
					}
				}
			}

		return isLast;
		}

	public static TableSegmentDefinition GetTableSegmentDefinitionForPage(ObservableCollection<TableSegmentDefinition> segmentDefs, int pageIndex) {
		TableSegmentDefinition result = null;

		foreach (TableSegmentDefinition segDef in segmentDefs) {
			if (segDef.PageIndex == pageIndex) {
				result = segDef;
				break;
				}
			}

		return result;
		}

	public ColumnDef GetColumnDefOfSegmentColumnZone(ColumnZone colZone) {
		ColumnDef colDef = null;

		ColumnZoneDef colZoneDef = FindElementDef(colZone.DefGuid) as ColumnZoneDef;
		if (colZoneDef != null)
			colDef = GetColumnDef(colZoneDef.ColumnDefGuid);

		return colDef;
        }

	public TableDef GetTableDefOfSegmentTableZone(Guid segmentGuid) {
		TableDef tableDef = null;

		if (this.Body.TableDefs != null) {
			foreach (TableDef tDef in this.Body.TableDefs) {
				if (tDef.SegmentTableZones != null) {
					foreach (Guid guid in tDef.SegmentTableZones) {
						if (guid == segmentGuid) {
							tableDef = tDef;
							break;
							}
				    	}
					}
				if (tableDef != null) break;
				}
			}

		return tableDef;
		}

	public TableZone GetFirstTableSegment(TableDef tableDef, out int faceIndex) {
		TableZone tableZone = null;
		faceIndex = -1;

		if (tableDef.SegmentTableZones.Count > 0) {
			tableZone = GetSegmentTableZone(tableDef.SegmentTableZones[0], out faceIndex);
			}

		return tableZone;
		}

	public TableZone GetLastTableSegment(TableDef tableDef, out int faceIndex) {
		TableZone tableZone = null;
		faceIndex = -1;

		if (tableDef.SegmentTableZones.Count > 0) {
			tableZone = GetSegmentTableZone(tableDef.SegmentTableZones[tableDef.SegmentTableZones.Count - 1], out faceIndex);
			}

		return tableZone;
		}

	public TableZone GetSegmentTableZone(TableDef tableDef, int faceIndex) {
		return GetSegmentTableZone(tableDef.Guid, faceIndex);
		}


	public TableZone GetSegmentTableZone(Guid tableDefGuid, int faceIndex) {
		TableZone tableZone = null;

		if (faceIndex < this.Body.FaceLayouts.Count) {
			foreach(Zone zone in this.Body.FaceLayouts[faceIndex].Zones) {
				if (zone is TableZone) {
					TableZone tz = zone as TableZone;
					TableZoneDef tzDef = GetTableZoneDef(tz.DefGuid);
					if (tzDef != null && tzDef.TableDefGuid == tableDefGuid) {
						tableZone = tz;
						break;
						}
					}
				}
			}

		return tableZone;
		}

	public TableZone GetSegmentTableZone(Guid segmentGuid, out int faceIndex) {
		TableZone tableZone = null;
		faceIndex = -1;

		for (int i=0; i<Body.FaceLayouts.Count; i++) {
			List<Zone> zones = GetZones(Body.FaceLayouts[i]) as List<Zone>;
			foreach (Zone zone in zones) {
				if (zone is TableZone) {
					TableZone tz = zone as TableZone;
					if (tz.SegmentGuid == segmentGuid) {
						tableZone = tz;
						faceIndex = i;
						break;
						}
					}
				}

			if (tableZone != null) {
				break;
				}
			}

		return tableZone;
		}

	public TableZoneDef GetTableZoneDef(Guid defGuid) {
		TableZoneDef def = null;

		ElementDef e = this.FindElementDef(defGuid);
		if (e is TableZoneDef) def = e as TableZoneDef;

		return def;
		}

	public MultiPageTableDefinition GetMultiPageTableDefinition(Guid tableDefGuid) {
		return GetMultiPageTableDefinition(GetTableDef(tableDefGuid));
	}

	public MultiPageTableDefinition GetMultiPageTableDefinition(TableDef tableDef) {
		MultiPageTableDefinition result = null;

		if (tableDef != null && tableDef.SegmentTableZones != null && tableDef.SegmentTableZones.Count > 0) {
			result = new MultiPageTableDefinition();
			result.Segments = new ObservableCollection<TableSegmentDefinition>();
			result.TableDef = tableDef.Clone();

			TableZone tableZone;
			TableZoneDef tableZoneDef;
			TableSegmentDefinition segDef;
			AnchorDef startAnchorDef;
			Anchor startAnchor;
			AnchorDef endAnchorDef;
			Anchor endAnchor;
			int faceIndex;
			bool isFirst, isLast;

			for (int i=0; i<tableDef.SegmentTableZones.Count; i++) {
				isFirst = (i==0);
				isLast = (i == tableDef.SegmentTableZones.Count-1);

				tableZone = GetSegmentTableZone(tableDef.SegmentTableZones[i], out faceIndex);
				if (tableZone != null) {
					tableZone = tableZone.Clone();
					tableZoneDef = GetTableZoneDef(tableZone.DefGuid);
					if (tableZoneDef != null) {
						tableZoneDef = tableZoneDef.Clone();

						// START ANCHORS
						startAnchorDef = null;
						startAnchor = null;
						if (tableZoneDef.AnchorType == AnchorType.Custom) {
							AnchorDef origAnchorDef = GetAnchorDef(tableZoneDef.AnchorDefGuid);
							if (origAnchorDef != null) {
								startAnchorDef = origAnchorDef.Clone();
								startAnchor = GetAnchor(startAnchorDef.Guid, Body.FaceLayouts[faceIndex]).Clone();

								// set the original guid of the anchor def as its new guid
								// only for the 1st and last table segment, because the other transient anchors
								// may not be included in the multipage definition, as they are no longer needed
								if ((isFirst || isLast) && origAnchorDef.IsTransient) {
									startAnchorDef.Guid = startAnchorDef.OriginalAnchorDefGuid;
									startAnchor.DefGuid = startAnchorDef.Guid;
									startAnchorDef.OriginalAnchorDefGuid = Guid.Empty;

									tableZoneDef.AnchorDefGuid = startAnchorDef.Guid;
									}
								}
							}

						// END ANCHORS
						endAnchorDef = null;
						endAnchor = null;
						if (tableZoneDef.EndAnchorType == AnchorType.Custom) {
							AnchorDef origAnchorDef = GetAnchorDef(tableZoneDef.EndAnchorDefGuid);
							if (origAnchorDef != null) {
								endAnchorDef = origAnchorDef.Clone();
								endAnchor = GetAnchor(endAnchorDef.Guid, Body.FaceLayouts[faceIndex]).Clone();

								// set the original guid of the anchor def as its new guid
								// only for the 1st and last table segment, because the other transient anchors
								// may not be included in the multipage definition, as they are no longer needed
								if ((isFirst || isLast) && origAnchorDef.IsTransient) {
									endAnchorDef.Guid = endAnchorDef.OriginalAnchorDefGuid;
									endAnchor.DefGuid = endAnchorDef.Guid;
									endAnchorDef.OriginalAnchorDefGuid = Guid.Empty;

									tableZoneDef.EndAnchorDefGuid = endAnchorDef.Guid;
									}
								}
							}

						segDef = new TableSegmentDefinition() {
							StartAnchor = startAnchor,
							StartAnchorDef = startAnchorDef,
							EndAnchor = endAnchor,
							EndAnchorDef = endAnchorDef,
							SegmentTableZone = tableZone,
							SegmentTableZoneDef = tableZoneDef,
							PageIndex = faceIndex
							};
						result.Segments.Add(segDef);
					        }
				        }
			        }
		        }

		return result;
	        }

	public TableDef GetTableDef(Guid tableDefGuid) {
		TableDef tableDef = null;

		if (this.Body.TableDefs != null) {
			foreach (TableDef def in this.Body.TableDefs) {
				if (def.Guid == tableDefGuid) {
					tableDef = def;
					break;
				    }
			    }
		    }

		return tableDef;
		}

	public ColumnDef GetColumnDef(Guid tableDefGuid, Guid colDefGuid) {
		ColumnDef colDef = null;

		TableDef tableDef = GetTableDef(tableDefGuid);
		if (tableDef != null) {
			foreach (ColumnDef def in tableDef.Columns) {
				if (def.Guid == colDefGuid) {
					colDef = def;
					break;
				    }
			    }
		    }

		return colDef;
		}

	public ColumnDef GetColumnDef(Guid colDefGuid) {
		ColumnDef colDef = null;

		if (this.Body.TableDefs != null) {
			foreach (TableDef tableDef in this.Body.TableDefs) {
				foreach (ColumnDef def in tableDef.Columns) {
					if (def.Guid == colDefGuid) {
						colDef = def;
						break;
					    }
				    }
				if (colDef != null) break;
				}
		    }

		return colDef;
		}


	// --------------------------------------------------------------

	/// <summary>
	/// Adds a connection between a source ZoneDef (e.g. an ItemZoneDef) and a valueTarget.
	/// This method adds the proper source zone def guid (e.g. the guid of an ItemZoneDef) depending on the passed zone instance.
	/// This is where the valueTarget is connected to the source (e.g. a specific ItemZone).
	/// </summary>
	public void AddXmlConnection(Connection newConnection, Zone sourceZone, ObservableCollection<Connection> valueTarget, System.Globalization.CultureInfo culture) {

		AddZoneSource(newConnection, sourceZone);

		XmlItem targetItem = GetXmlItem(valueTarget);
		if (targetItem != null) {
			if (newConnection.Source is ZoneSource) {
				ZoneSource source = newConnection.Source as ZoneSource;

				if (sourceZone is ItemZone || sourceZone is ListZone || sourceZone is ColumnZone) {
					if (targetItem is XmlDateItem) {
						source.DateTimeFormat = CreateDateFormat(culture);
					} else if (targetItem is XmlNumericItem) {
						source.NumberFormatDescription = CreateNumberFormat(culture);
						}
					}
				}

			if (valueTarget != null) {
				valueTarget.Add(newConnection);
				}

			newConnection.ValueTarget = valueTarget;
			}
		}

	public void AddConnection(Connection newConnection, Zone sourceZone, ObservableCollection<Connection> valueTarget, System.Globalization.CultureInfo culture) {

		AddZoneSource(newConnection, sourceZone);

		if (newConnection.Source is ZoneSource) {
			ZoneSource source = newConnection.Source as ZoneSource;
			RecognitionField field = GetField(valueTarget);

			if ( (sourceZone is ItemZone || sourceZone is ListZone || sourceZone is MetaTextZone) && field != null) {
				switch (field.DWFieldType) {
					case WAFServices.DataContracts.Common.DWFieldType.Date:
						source.DateTimeFormat = CreateDateFormat(culture);
						break;
					case WAFServices.DataContracts.Common.DWFieldType.Numeric:
						source.NumberFormatDescription = CreateNumberFormat(culture);
						break;
					default:
						break;
					}
				}
			}

		if (valueTarget != null) {
			valueTarget.Add(newConnection);
			}

		newConnection.ValueTarget = valueTarget;
		}

	private WAFServices.DataContracts.Common.DateFormatString CreateDateFormat(System.Globalization.CultureInfo culture) {
		return new  WAFServices.DataContracts.Common.DateFormatString() {
			Culture = culture.Name,
			DateFormat = culture.DateTimeFormat.ShortDatePattern
			};
		}

	private SimpleNumberFormatDescription CreateNumberFormat(System.Globalization.CultureInfo culture) {
		return new SimpleNumberFormatDescription() {
			Culture = culture.Name,
			DecimalSeparator = culture.NumberFormat.NumberDecimalSeparator,
			GroupSeparator = culture.NumberFormat.NumberGroupSeparator,
			NegativeSign = culture.NumberFormat.NegativeSign
			};
		}

	public RecognitionField GetField(ObservableCollection<Connection> valueTarget) {
		RecognitionField recognitionField = null;

		foreach (RecognitionField recField in this.Header.Target.Fields) {
			if (recField.ValueTargets.Count > 0 && recField.ValueTargets[0] == valueTarget) {
				recognitionField = recField;
				break;
				}

			if (recField.ValueTargets.Count == 2 && recField.ValueTargets[1] == valueTarget) {
				recognitionField = recField;
				break;
				}
			}

		return recognitionField;
		}

	public RecognitionField GetField(Connection connection) {
		RecognitionField recognitionField = null;

		ObservableCollection<Connection> connTarget = GetConnectionTarget(connection);
		if (connTarget != null) {
			recognitionField = GetField(connTarget);
			}

		return recognitionField;
		}

	public XmlItem GetXmlItem(ObservableCollection<Connection> valueTarget) {
		XmlItem xmlItem = null;

		if (this.Header.XmlTarget != null && this.Header.XmlTarget.Metadata != null &&
		    this.Header.XmlTarget.Metadata.Items != null) {
			xmlItem = GetXmlItem_Recursive(this.Header.XmlTarget.Metadata.Items, valueTarget);
			}

		return xmlItem;
		}

	private XmlItem GetXmlItem_Recursive(ObservableCollection<Item> items, ObservableCollection<Connection> valueTarget) {
		XmlItem xmlItem = null;

		foreach (Item item in items) {
			if (item is XmlItem) {
				if ( (item as XmlItem).ConnectionTarget == valueTarget) {
					xmlItem = item as XmlItem;
					break;
					}
				} else {
				xmlItem = GetXmlItem_Recursive( (item as ItemGroup).Items, valueTarget);
				if (xmlItem != null) break;
				}
			}

		return xmlItem;
		}


	// --------------------------------------------------------------


	public void DeleteZone(FaceLayout faceLayout, Guid zoneGuid) {
		Zone zone = GetZone(faceLayout, zoneGuid);
		if (zone != null) {
			DeleteZone(faceLayout, zone);
			}
		}

	public AnchorDef GetAnchorDef(Anchor anchor) {
		AnchorDef anchorDef = null;

		foreach (AnchorDef anDef in this.Body.AnchorDefs) {
			if (anDef.Guid == anchor.DefGuid) {
				anchorDef = anDef;
				break;
				}
			}

		return anchorDef;
		}

	public AnchorDef GetAnchorDef(Guid guid) {
		AnchorDef anchorDef = null;

		foreach (AnchorDef anDef in this.Body.AnchorDefs) {
			if (anDef.Guid == guid) {
				anchorDef = anDef;
				break;
				}
			}

		return anchorDef;
		}

	// return an AnchorDef whose defguid = anchorDefGuid 
	// AND which is transient (the anchorDefGuid given is the original one)
	public AnchorDef GetTransientAnchorDef(Guid anchorDefGuid, int faceIndex) {
		AnchorDef transientAnchorDef = null;

		if (faceIndex < this.Body.FaceLayouts.Count) {
			AnchorDef origAnchorDef;
			foreach (Anchor anchor in this.Body.FaceLayouts[faceIndex].Anchors) {
				if (anchor.DefGuid == anchorDefGuid) {
					origAnchorDef = GetAnchorDef(anchor.DefGuid);
					if (origAnchorDef != null && origAnchorDef.IsTransient) {
						transientAnchorDef = origAnchorDef;
						break;
						}
					}
				}
			}

		return transientAnchorDef;
		}

	// return an AnchorDef whose originalAnchorDefGuid = origAnchorDefGuid AND which IsTransient, e.g. the transient clone where guid != defguid
	public AnchorDef GetTransientAnchorDefOfOriginal(Guid origAnchorDefGuid, int faceIndex) {
		AnchorDef transientAnchorDef = null;

		if (faceIndex < this.Body.FaceLayouts.Count) {
			AnchorDef tranientAnchorDef;
			foreach (Anchor anchor in this.Body.FaceLayouts[faceIndex].Anchors) {
				tranientAnchorDef = GetAnchorDef(anchor.DefGuid);
				if ( tranientAnchorDef != null && tranientAnchorDef.IsTransient && tranientAnchorDef.OriginalAnchorDefGuid == origAnchorDefGuid ) {
					transientAnchorDef = tranientAnchorDef;
					break;
					}
				}
			}

		return transientAnchorDef;
		}

	public Zone GetZone(Guid zoneGuid) {
		Zone zone = null;

		foreach (FaceLayout faceLayout in this.Body.FaceLayouts) {
			zone = GetZone(faceLayout, zoneGuid);
			if (zone != null) break;
			}

		return zone;
		}

	public Zone GetZone(FaceLayout faceLayout, Guid zoneGuid) {
		Zone zoneResult = null;

		foreach (Zone zone in faceLayout.Zones) {
			if (zone.Guid == zoneGuid) {
				zoneResult = zone;
			} else if (zone is TableZone) {
				TableZone tableZone = zone as TableZone;
				foreach (Zone childZone in tableZone.ChildZones) {
					if (childZone.Guid == zoneGuid) {
						zoneResult = childZone;
						break;
					    }
			    	    }
			        }

			if (zoneResult != null) break;
			}

		return zoneResult;
		}

	public void DeleteSegmentTableZone(TableZone tableZone, int faceIndex) {
		TableZoneDef tableZoneDef = FindElementDef(tableZone.DefGuid) as TableZoneDef;

		if (tableZoneDef == null) throw new ArgumentException("Cannot delete segment TableZone: TableZoneDef of TableZone was not found.");

		TableDef tableDef = this.GetTableDef(tableZoneDef.TableDefGuid);
		if (tableDef == null) throw new ArgumentException("Cannot delete segment TableZone: TableDef of TableZone was not found.");

		this.Body.FaceLayouts[faceIndex].Zones.Remove(tableZone);
		this.Body.ZoneDefs.Remove(tableZoneDef);

		int segmentGuidIndex = -1;
		for (int i = 0; i < tableDef.SegmentTableZones.Count; i++) {
			if (tableDef.SegmentTableZones[i].Equals(tableZone.SegmentGuid)) {
				segmentGuidIndex = i;
				break;
			        }
		        }

		if (segmentGuidIndex > -1) tableDef.SegmentTableZones.RemoveAt(segmentGuidIndex);
		}	

	// all table segments are deleted not only the given TableZone
	public void DeleteTableZone(TableZone tableZone, int pageIndex) {
		int faceIndex = -1;
		Anchor anchor;
		AnchorDef anchorDef;
		Anchor endAnchor;
		AnchorDef endAnchorDef;

		TableZone segmentTableZone;
		TableZoneDef tableZoneDef = FindElementDef(tableZone.DefGuid) as TableZoneDef;

		if (tableZoneDef == null) throw new ArgumentException("Cannot delete TableZone: TableZoneDef of TableZone was not found.");

		// find the TableDef that is referenced by this TableZoneDef and all segments that it contains
		TableDef tableDef = this.GetTableDef(tableZoneDef.TableDefGuid);

		if (tableDef == null) throw new ArgumentException("Cannot delete TableZone: TableDef of TableZone was not found.");
		if (tableDef.Columns.Count > 0) throw new ArgumentException("Cannot delete TableZone: TableDef still contains ColumnDefs - you must delete all Columns first.");
	
		// remove the TableZone at each table segment, its TableZoneDef and its transient anchors
		foreach (Guid segmentGuid in tableDef.SegmentTableZones) {
			segmentTableZone = GetSegmentTableZone(segmentGuid, out faceIndex);
			if (segmentTableZone != null) {
				tableZoneDef = FindElementDef(segmentTableZone.DefGuid) as TableZoneDef;

				// delete transient anchors
				if (tableZoneDef != null) {
					this.Body.ZoneDefs.Remove(tableZoneDef);

					if (tableZoneDef.AnchorType == AnchorType.Custom) {
						anchorDef = GetAnchorDef(tableZoneDef.AnchorDefGuid);
						if (anchorDef != null && anchorDef.IsTransient) {
							this.Body.AnchorDefs.Remove(anchorDef);
							anchor = GetAnchor(tableZoneDef.AnchorDefGuid, faceIndex);
							if (anchor != null) this.Body.FaceLayouts[faceIndex].Anchors.Remove(anchor);
							}
						}

					if (tableZoneDef.EndAnchorType == AnchorType.Custom) {
						endAnchorDef = GetAnchorDef(tableZoneDef.EndAnchorDefGuid);
						if (endAnchorDef != null && endAnchorDef.IsTransient) {
							this.Body.AnchorDefs.Remove(endAnchorDef);
							endAnchor = GetAnchor(tableZoneDef.EndAnchorDefGuid, faceIndex);
							if (endAnchor != null) this.Body.FaceLayouts[faceIndex].Anchors.Remove(endAnchor);
							}
						}
					}

				this.Body.FaceLayouts[faceIndex].Zones.Remove(segmentTableZone);
				}
			}

		if (this.Body.FaceLayouts[pageIndex].Zones.Contains(tableZone)) this.Body.FaceLayouts[pageIndex].Zones.Remove(tableZone);
		if (this.Body.ZoneDefs.Contains(tableZoneDef)) this.Body.ZoneDefs.Remove(tableZoneDef);
		this.Body.TableDefs.Remove(tableDef);
		}	


	public void DeleteSegmentColumnZone(ColumnZone columnZone, int pageIndex) {
		TableZone tableZone = FindTableZone(this.Body.FaceLayouts[pageIndex], columnZone);
		if (tableZone == null) throw new ArgumentException(string.Format("Cannot delete ColumnZone of segment: did not find on FaceLayout {0} the TableZone that contains the ColumnZone.", pageIndex));

		TableZoneDef tableZoneDef = GetTableZoneDef(tableZone.DefGuid);
		if (tableZoneDef == null) throw new ArgumentException("Cannot delete ColumnZone of segment: TableZoneDef of containing TableZone was not found.");

		ColumnZoneDef columnZoneDef = GetZoneDef(columnZone.DefGuid) as ColumnZoneDef;
		if (columnZoneDef == null) throw new ArgumentException("Cannot delete ColumnZone of segment: ColumnZoneDef of ColumnZone was not found.");

		tableZone.ChildZones.Remove(columnZone);
		tableZoneDef.ColumnZoneDefs.Remove(columnZoneDef);

		// clear the connections of the ColumnZone
		List<Connection> connections = this.GetAllConnectionsForZone(columnZone).ToList();
		foreach (Connection connection in connections) {
			DeleteConnection(connection);
			}
		}


	public void DeleteColumnZone(ColumnZone columnZone, int pageIndex) {
		TableZone parentTableZone = FindTableZone(this.Body.FaceLayouts[pageIndex], columnZone);
		if (parentTableZone == null) throw new ArgumentException(string.Format("Cannot delete ColumnZone: did not find on FaceLayout {0} the TableZone that contains the ColumnZone.", pageIndex));

		TableZoneDef parentTableZoneDef = GetTableZoneDef(parentTableZone.DefGuid);
		if (parentTableZoneDef == null) throw new ArgumentException("Cannot delete ColumnZone: TableZoneDef of containing TableZone was not found.");

		TableDef tableDef = GetTableDef(parentTableZoneDef.TableDefGuid);
		if (tableDef == null) throw new ArgumentException("Cannot delete ColumnZone: TableDef of containing TableZone was not found.");

		double colWidth = columnZone.BoundingBox.Width;

		//Find element def of this column
		int colIndex = parentTableZone.ChildZones.IndexOf(columnZone);
		if (tableDef.Columns.Count < colIndex + 1) throw new Exception(string.Format("Trying to access ColumnDef at index {0}, but TableDef only contains {1} ColumnDefs.", colIndex, tableDef.Columns.Count));
		ColumnDef columnDef = tableDef.Columns[colIndex];

		//Delete Column from table def
		tableDef.Columns.Remove(columnDef);

		//Delete columnzone from table zones
		List<TableZone> allTableZones = GetTableZonesOfTable(tableDef);

		//if table has no table zones (e.g. in BP when no sample is defined) then just add the one existing tablezone
		if (allTableZones.Count == 0) {
			allTableZones.Add(parentTableZone);
			}

		foreach (TableZone tableZone in allTableZones) {
			TableZoneDef tableZoneDef = GetTableZoneDef(tableZone.DefGuid);

			//Move rear column zones
			for (int zoneAfterCol = colIndex + 1; zoneAfterCol < tableZone.ChildZones.Count; zoneAfterCol++) {
				tableZone.ChildZones[zoneAfterCol].BoundingBox.Left -= colWidth;
				}
			//Change width of tablezone (except last column, because moving rear columns wouldn't work)
			if (tableZone.ChildZones.Count > 1) {
				tableZone.BoundingBox.Width -= colWidth;
				}
			ColumnZone childZoneToDelete = tableZone.ChildZones[colIndex] as ColumnZone;
			tableZone.ChildZones.Remove(childZoneToDelete);

			ColumnZoneDef colZoneDef = GetZoneDef(childZoneToDelete.DefGuid) as ColumnZoneDef;

			tableZoneDef.ColumnZoneDefs.Remove(colZoneDef);

			//Delete all connections to the columnzone
			List<Connection> connections = this.GetAllConnectionsForZone(childZoneToDelete).ToList();
			foreach (Connection connection in connections) {
				DeleteConnection(connection);
				}
			}
		}	




	public void DeleteZone(FaceLayout faceLayout, Zone zone) {
		ZoneDef zoneDef = null;
		if (zone != null) {
			zoneDef = FindElementDef(zone.DefGuid) as ZoneDef;

			if (zoneDef != null) {
				if (faceLayout.Zones.Contains(zone)) {
					faceLayout.Zones.Remove(zone);
					}

				DeleteZoneDef(zoneDef);

				List<Connection> connections = this.GetAllConnectionsForZone(zone).ToList();
				foreach (Connection connection in connections) {
					DeleteConnection(connection);
					}
				}
			}
		}

	public FaceSample GetFaceSample(Guid faceSampleGuid) {
		FaceSample faceSample = null;

		foreach (FaceSample fSample in this.Body.FaceSamples) {
			if (fSample.Guid == faceSampleGuid) {
				faceSample = fSample;
				break;
				}
			}

		return faceSample;
		}


	// ..............................................................

	public void ChangeZoneAnchor(WAFServices.DataContracts.Common.Area faceSize, int faceIndex, Zone zone,
	  AnchorType newAnchorType, Anchor newAnchor) {
		AnchorType zoneAnchorType;
		Anchor oldAnchor;
		GetAnchor(faceIndex, zone, out zoneAnchorType, out oldAnchor);

		ChangeZoneAnchor(faceSize, faceIndex, zone, zoneAnchorType, oldAnchor, newAnchorType, newAnchor);
		}

	private void GetAnchor(int faceIndex, Zone zone, out AnchorType anchorType, out Anchor anchor) {
		ZoneDef zoneDef = FindElementDef(zone.DefGuid) as ZoneDef;

		if (zoneDef == null) {
			throw new ArgumentException(String.Format("The ZoneDef with ID {0}, referenced by the Zone with ID {1}, does not exist.", zone.DefGuid.ToString(), zone.Guid.ToString()));
			}

		if (!(faceIndex < this.Body.FaceLayouts.Count)) {
			throw new ArgumentException(String.Format("This RecognizeActConfig does not contain a FaceLayout with index {0}.", faceIndex));
			}

		FaceLayout faceLayout = this.Body.FaceLayouts[faceIndex];

		anchorType = AnchorType.TopLeft;
		Guid oldAnchorDefGuid = Guid.Empty;

		if (zoneDef is ItemZoneDef) {
			ItemZoneDef def = zoneDef as ItemZoneDef;
			anchorType = def.AnchorType;
			oldAnchorDefGuid = def.AnchorDefGuid;
		} else if (zoneDef is ListZoneDef) {
			ListZoneDef def = zoneDef as ListZoneDef;
			anchorType = def.AnchorType;
			oldAnchorDefGuid = def.AnchorDefGuid;
		} else if (zoneDef is BarcodeZoneDef) {
			BarcodeZoneDef def = zoneDef as BarcodeZoneDef;
			anchorType = def.AnchorType;
			oldAnchorDefGuid = def.AnchorDefGuid;
		} else if (zoneDef is TableZoneDef) {
			TableZoneDef def = zoneDef as TableZoneDef;
			anchorType = def.AnchorType;
			oldAnchorDefGuid = def.AnchorDefGuid;
			}

		anchor = null;
		if (anchorType == AnchorType.Custom) {
			anchor = GetAnchor(oldAnchorDefGuid, faceLayout);

			if (anchor == null) {
				throw new ArgumentException(String.Format("The old Anchor of the Zone with ID {0} was not found.", zone.Guid.ToString()));
				}
			}		

		}	
		
	public void ChangeZoneAnchor(WAFServices.DataContracts.Common.Area faceSize, int faceIndex, Zone zone,
	  AnchorType oldAnchorType, Anchor oldAnchor,
	  AnchorType newAnchorType, Anchor newAnchor) {

		this.ChangeZoneAnchor_CheckErrors(faceIndex, zone, oldAnchorType, oldAnchor, newAnchorType, newAnchor);

		ZoneDef zoneDef = FindElementDef(zone.DefGuid) as ZoneDef;

		AnchorDef newAnchorDef = null;
		if (newAnchorType == AnchorType.Custom) {
			newAnchorDef = FindElementDef(newAnchor.DefGuid) as AnchorDef;
		    }	

		double faceWidth = faceSize.Width;
		double faceHeight = faceSize.Height;
		Point oldPoint;

		switch (oldAnchorType) {
			case AnchorType.TopRight:
				oldPoint= new Point(faceWidth, 0);
				break;
			case AnchorType.BottomRight:
				oldPoint = new Point(faceWidth, faceHeight);
				break;
			case AnchorType.BottomLeft:
				oldPoint = new Point(0, faceHeight);
				break;
			case AnchorType.Custom:
				oldPoint = new Point(oldAnchor.BoundingBox.Left, oldAnchor.BoundingBox.Top);
				break;
			default:
				oldPoint = new Point(0, 0);
				break;
			}


		Point newPoint;
		switch (newAnchorType) {
			case AnchorType.TopRight:
				newPoint = new Point(faceWidth, 0);
				break;
			case AnchorType.BottomRight:
				newPoint = new Point(faceWidth, faceHeight);
				break;
			case AnchorType.BottomLeft:
				newPoint = new Point(0, faceHeight);
				break;
			case AnchorType.Custom:
				newPoint = new Point(newAnchor.BoundingBox.Left, newAnchor.BoundingBox.Top);
				break;
			default:
				newPoint = new Point(0, 0);
				break;
			}

		if (zoneDef is ItemZoneDef) {
			ItemZoneDef def = zoneDef as ItemZoneDef;
			def.AnchorType = newAnchorType;
			if (newAnchorType == AnchorType.Custom) {
				def.AnchorDefGuid = newAnchorDef.Guid;
			} else {
				def.AnchorDefGuid = Guid.Empty;
				}
		} else if (zoneDef is ListZoneDef) {
			ListZoneDef def = zoneDef as ListZoneDef;
			def.AnchorType = newAnchorType;
			if (newAnchorType == AnchorType.Custom) {
				def.AnchorDefGuid = newAnchorDef.Guid;
			} else {
				def.AnchorDefGuid = Guid.Empty;
				}
		} else if (zoneDef is BarcodeZoneDef) {
			BarcodeZoneDef def = zoneDef as BarcodeZoneDef;
			def.AnchorType = newAnchorType;
			if (newAnchorType == AnchorType.Custom) {
				def.AnchorDefGuid = newAnchorDef.Guid;
			} else {
				def.AnchorDefGuid = Guid.Empty;
				}
		} else if (zoneDef is TableZoneDef) {
			TableZoneDef def = zoneDef as TableZoneDef;
			def.AnchorType = newAnchorType;
			if (newAnchorType == AnchorType.Custom) {
				def.AnchorDefGuid = newAnchorDef.Guid;
			} else {
				def.AnchorDefGuid = Guid.Empty;
				}
			}

		double deltaX = newPoint.X - oldPoint.X;
		double deltaY = newPoint.Y - oldPoint.Y;

		double newLeft = zone.BoundingBox.Left - deltaX;
		double newTop = zone.BoundingBox.Top - deltaY;

		zone.RelativeElement = newAnchor;
		zone.BoundingBox.Left = newLeft;
		zone.BoundingBox.Top = newTop;
		}

	public Point GetTableStartAnchorPoint(TableZone tableZone, int faceIndex, WAFServices.DataContracts.Common.Area faceArea) {
		Point newPoint = new Point(Double.NaN, Double.NaN);

		TableZoneDef tzDef = GetTableZoneDef(tableZone.DefGuid);
		if (tzDef != null) {
			AnchorType anchorType = tzDef.AnchorType;
			Anchor anchor = null;
			if (anchorType == AnchorType.Custom) {
				anchor = GetAnchor(tzDef.AnchorDefGuid, this.Body.FaceLayouts[faceIndex]);
				if (anchor == null) throw new ArgumentNullException(string.Format("GetTableStartAnchorPoint() did not find the start Anchor (with DefGuid {0}) of the passed TableZone on face with index {1}.", 
			                                                                     tzDef.AnchorDefGuid, faceIndex));
				}

			newPoint = GetAnchorPoint(faceArea, anchorType, anchor);
			}

		return newPoint;
		}

	public Point GetTableEndAnchorPoint(TableZone tableZone, int faceIndex, WAFServices.DataContracts.Common.Area faceArea) {
		Point newPoint = new Point(Double.NaN, Double.NaN);

		TableZoneDef tzDef = GetTableZoneDef(tableZone.DefGuid);
		if (tzDef != null) {
			AnchorType anchorType = tzDef.EndAnchorType;
			Anchor anchor = null;
			if (anchorType == AnchorType.Custom) {
				anchor = GetAnchor(tzDef.EndAnchorDefGuid, this.Body.FaceLayouts[faceIndex]);
				if (anchor == null) throw new ArgumentNullException(string.Format("GetTableEndAnchorPoint() did not find the end Anchor (with DefGuid {0}) of the passed TableZone.", 
			                                                                   tzDef.EndAnchorDefGuid));
				}

			newPoint = GetAnchorPoint(faceArea, anchorType, anchor);
			}

		return newPoint;
		}

	public Point GetAnchorPoint(WAFServices.DataContracts.Common.Area faceSize, AnchorType anchorType, Anchor anchor) {
		Point point;
		switch (anchorType) {
			case AnchorType.TopRight:
				point= new Point(faceSize.Width, 0);
				break;
			case AnchorType.BottomRight:
				point = new Point(faceSize.Width, faceSize.Height);
				break;
			case AnchorType.BottomLeft:
				point = new Point(0, faceSize.Height);
				break;
			case AnchorType.Custom:
				point = new Point(anchor.BoundingBox.Left, anchor.BoundingBox.Top);
				break;
			default:
				point = new Point(0, 0);
				break;
			}

		return point;
		}

	// ..............................................................

	public void ChangeTableZoneEndAnchor(WAFServices.DataContracts.Common.Area faceSize, int faceIndex, TableZone tableZone,
	  AnchorType newAnchorType, Anchor newAnchor) {
		AnchorType zoneAnchorType;
		Anchor oldAnchor;
		GetAnchor(faceIndex, tableZone, out zoneAnchorType, out oldAnchor);
		TableZoneDef tzDef = GetTableZoneDef(tableZone.DefGuid);
		if (tzDef != null) {
			zoneAnchorType = tzDef.EndAnchorType;
			oldAnchor = (zoneAnchorType == AnchorType.Custom) ? GetAnchor(tzDef.EndAnchorDefGuid, this.Body.FaceLayouts[faceIndex]) : null;
			}

		ChangeTableZoneEndAnchor(faceSize, faceIndex, tableZone, zoneAnchorType, oldAnchor, newAnchorType, newAnchor);
		}	


	public List<string> ChangeTableZoneEndAnchor(WAFServices.DataContracts.Common.Area faceSize, int faceIndex, TableZone tableZone,
	  AnchorType oldAnchorType, Anchor oldAnchor,
	  AnchorType newAnchorType, Anchor newAnchor) {
		List<string> debugList = new List<string>();

		Point oldPoint, newPoint;
		double faceWidth = faceSize.Width;
		double faceHeight = faceSize.Height;

		debugList.Add("Old Right/Bottom: "+tableZone.Right.Length + " / " + tableZone.Bottom.Length);

		this.ChangeZoneAnchor_CheckErrors(faceIndex, tableZone, oldAnchorType, oldAnchor, newAnchorType, newAnchor);

		TableZoneDef tableZoneDef = FindElementDef(tableZone.DefGuid) as TableZoneDef;

		AnchorDef newAnchorDef = null;
		if (newAnchorType == AnchorType.Custom) {
			newAnchorDef = FindElementDef(newAnchor.DefGuid) as AnchorDef;
		    }	

		oldPoint = GetAnchorPoint(faceSize, oldAnchorType, oldAnchor);
		newPoint = GetAnchorPoint(faceSize, newAnchorType, newAnchor);

		debugList.Add("Old end anchor type: " + oldAnchorType);
		debugList.Add("Old end anchor point: " + oldPoint.X + " / " + oldPoint.Y);
		debugList.Add("New end anchor type: " + newAnchorType);
		debugList.Add("New end anchor point: " + newPoint.X + " / " + newPoint.Y);

		tableZoneDef.EndAnchorType = newAnchorType;
		if (newAnchorType == AnchorType.Custom) {
			tableZoneDef.EndAnchorDefGuid = newAnchorDef.Guid;
		} else {
			tableZoneDef.EndAnchorDefGuid = Guid.Empty;
			}

		double deltaX = newPoint.X - oldPoint.X;
		double deltaY = newPoint.Y - oldPoint.Y;
		debugList.Add("Delta: " + deltaX + " / " + deltaY);

		double newRight = tableZone.Right.Length - deltaX;
		double newBottom = tableZone.Bottom.Length - deltaY;
		debugList.Add("New Right/Bottom: "+newRight + " / " + newBottom);

		tableZone.Right.Length = newRight;
		tableZone.Bottom.Length = newBottom;

		return debugList;
		}	
				
	// ..............................................................

	private void ChangeZoneAnchor_CheckErrors(int faceIndex, Zone zone, AnchorType oldAnchorType, Anchor oldAnchor,
	  AnchorType newAnchorType, Anchor newAnchor) {

		if (!(faceIndex < this.Body.FaceLayouts.Count)) {
			throw new ArgumentException(String.Format("This RecognizeActConfig does not contain a FaceLayout with index {0}.", faceIndex));
			}

		FaceLayout faceLayout = this.Body.FaceLayouts[faceIndex];
	
		if (!(faceLayout.Zones.Contains(zone))) {
			throw new ArgumentException(String.Format("The passed Zone with ID {0} is not contained in the passed FaceLayout.", zone.Guid.ToString()));
			}

		if (oldAnchor != null && !(faceLayout.Anchors.Contains(oldAnchor))) {
			throw new ArgumentException(String.Format("The passed old Anchor with ID {0} is not contained in the passed FaceLayout.", oldAnchor.Guid.ToString()));
			}

		if (newAnchor != null && !(faceLayout.Anchors.Contains(newAnchor))) {
			throw new ArgumentException(String.Format("The passed new Anchor with ID {0} is not contained in the passed FaceLayout.", newAnchor.Guid.ToString()));
			}

		ZoneDef zoneDef = FindElementDef(zone.DefGuid) as ZoneDef;

		if (zoneDef == null) {
			throw new ArgumentException(String.Format("The Zone with ID {0} does not reference an existing ZoneDef.", zone.Guid.ToString()));
			}

		AnchorDef oldAnchorDef = null;
		if (oldAnchorType == AnchorType.Custom) {
			oldAnchorDef = FindElementDef(oldAnchor.DefGuid) as AnchorDef;

			if (oldAnchorDef == null) {
				throw new ArgumentException(String.Format("The AnchorDef with ID {0} was not found. The old Anchor of the Zone is invalid.", oldAnchor.DefGuid.ToString()));
				}
			}

		AnchorDef newAnchorDef = null;
		if (newAnchorType == AnchorType.Custom) {
			newAnchorDef = FindElementDef(newAnchor.DefGuid) as AnchorDef;

			if (newAnchorDef == null) {
				throw new ArgumentException(String.Format("The AnchorDef with ID {0} was not found. The new Anchor of the Zone is invalid.", newAnchor.DefGuid.ToString()));
				}
			}
		}


	private void ReAnchorZoneAtTopLeft(SourceZoneDef zoneDef, Zone zone, Anchor oldStartAnchor) {
		zoneDef.AnchorType = AnchorType.TopLeft;
		zoneDef.AnchorDefGuid = Guid.Empty;
		
		double oldLeft = oldStartAnchor.BoundingBox.Left;
		double oldTop = oldStartAnchor.BoundingBox.Top;

		// bring anchor-relative coordinates into absolute coordinates
		double absLeft = zone.BoundingBox.Left + oldLeft;
		double absTop = zone.BoundingBox.Top + oldTop;

		zone.RelativeElement = null;
		zone.BoundingBox.Left = absLeft;
		zone.BoundingBox.Top = absTop;
		}

	public void DeleteAnchor(FaceLayout faceLayout, Anchor anchor) {
		if (anchor != null && faceLayout != null) {
			if (faceLayout.Anchors.Contains(anchor)) {
				faceLayout.Anchors.Remove(anchor);
				}

			AnchorDef anchorDef = FindElementDef(anchor.DefGuid) as AnchorDef;
			if (anchorDef != null) {
				DeleteAnchorDef(anchorDef);
				}

			List<SourceZoneDef> sourceZoneDefs = this.GetZoneDefsByAnchor(anchor.DefGuid).ToList();
			Zone zone;
			foreach (SourceZoneDef sourceZoneDef in sourceZoneDefs) {
				zone = this.GetZoneByDefGuid(faceLayout, sourceZoneDef.Guid);
				if (zone != null) {
					ReAnchorZoneAtTopLeft(sourceZoneDef, zone, anchor);
					}
				}
			}
		}

	public int GetSegmentIndex(TableDef tableDef, Guid segmentGuid) {
		int index = -1;

		for (int i = 0; i < tableDef.SegmentTableZones.Count; i++) {
			if (tableDef.SegmentTableZones[i].Equals(segmentGuid)) {
				index = i;
				break;
			        }
		        }

		return index;
	        }

	public Zone GetZoneByDefGuid(FaceLayout faceLayout, Guid defGuid) {
		Zone zone = null;

		IEnumerable<Zone> zoneList = GetZones(faceLayout);

		foreach (Zone z in zoneList) {
			if (z.DefGuid == defGuid){
				zone = z;
				break;
				}
			} 		

		return zone;
		}

	public Zone GetZoneByDefGuid(Guid defGuid) {
		Zone zone = null;

		foreach (Zone z in this.GetAllZones()) {
			if (z.DefGuid == defGuid) {
				zone = z;
				break;
				}
			}

		return zone;
		}

	public List<SourceZoneDef> GetZoneDefsByAnchor(Guid anchorDefGuid, bool includeTableSegments) {
		List<SourceZoneDef> zoneDefs = new List<SourceZoneDef>();

		foreach (ZoneDef def in this.Body.ZoneDefs) {
			if (def is SourceZoneDef) {
				SourceZoneDef zoneDef = def as SourceZoneDef;
				if (zoneDef.AnchorDefGuid == anchorDefGuid) {
					zoneDefs.Add(zoneDef);
				} else if (def is TableZoneDef && includeTableSegments) {
					TableZoneDef tableZoneDef = def as TableZoneDef;
					if (tableZoneDef.AnchorType == AnchorType.Custom) {
						AnchorDef ad = this.GetAnchorDef(tableZoneDef.AnchorDefGuid);

						if (ad.OriginalAnchorDefGuid == anchorDefGuid) {
							zoneDefs.Add(zoneDef);
							}
						}
				    }
				}
			}

		return zoneDefs;
		}


	public IEnumerable<SourceZoneDef> GetZoneDefsByAnchor(Guid anchorDefGuid) {
		List<SourceZoneDef> zoneDefs = new List<SourceZoneDef>();

		foreach (ZoneDef def in this.Body.ZoneDefs) {
			if (def is SourceZoneDef) {
				SourceZoneDef zoneDef = def as SourceZoneDef;
				if (zoneDef.AnchorDefGuid == anchorDefGuid) {
					zoneDefs.Add(zoneDef);
					}
				}
			}

		return zoneDefs;
		}


	public List<TableZoneDef> GetTableZoneDefsByEndAnchor(Guid endAnchorDefGuid) {
		List<TableZoneDef> zoneDefs = new List<TableZoneDef>();

		foreach (ZoneDef def in this.Body.ZoneDefs) {
			if (def is TableZoneDef) {
				TableZoneDef zoneDef = def as TableZoneDef;
				if (zoneDef.EndAnchorDefGuid == endAnchorDefGuid) {
					zoneDefs.Add(zoneDef);
					}
				}
			}

		return zoneDefs;
		}

	public List<TableZoneDef> GetTableZoneDefsByEndAnchor(Guid endAnchorDefGuid, bool includeTableSegments) {
		List<TableZoneDef> zoneDefs = new List<TableZoneDef>();

		foreach (ZoneDef def in this.Body.ZoneDefs) {
			if (def is TableZoneDef) {
				TableZoneDef zoneDef = def as TableZoneDef;
				if (zoneDef.EndAnchorDefGuid == endAnchorDefGuid) {
					zoneDefs.Add(zoneDef);
				} else if (includeTableSegments && zoneDef.EndAnchorType == AnchorType.Custom) {
					AnchorDef ad = this.GetAnchorDef(zoneDef.EndAnchorDefGuid);

					if (ad.OriginalAnchorDefGuid == endAnchorDefGuid) {
						zoneDefs.Add(zoneDef);
						}
					}
				}
			}

		return zoneDefs;
		}

	public void DeleteAnchorDef(AnchorDef anchorDef) {
		if (this.Body.AnchorDefs.Contains(anchorDef)) {
			this.Body.AnchorDefs.Remove(anchorDef);
			}
		}


	 // Returns all elements
	 public IEnumerable<Element> GetElements(FaceLayout faceLayout) {
		 foreach (Zone zone in this.GetZones(faceLayout)) {
			 yield return zone;
			 }

		 foreach (Anchor anchor in this.GetAnchors(faceLayout)) {
			 yield return anchor;
			 }
		 }

	 public IEnumerable<Element> GetAllElements() {
		 List<Element> elements = new List<Element>();

		 foreach (FaceLayout faceLayout in Body.FaceLayouts) {
			 elements.AddRange(GetElements(faceLayout));
			 }

		 return elements;
		 }

	 public IEnumerable<Zone> GetAllZones() {
		 List<Zone> zones = new List<Zone>();

		 foreach (FaceLayout faceLayout in Body.FaceLayouts) {
			 zones.AddRange(GetZones(faceLayout));
			 }

		 return zones;
		 }

	 public IEnumerable<Zone> GetZones(FaceLayout faceLayout) {
		 List<Zone> zones = new List<Zone>();

		 foreach (Zone zone in faceLayout.Zones) {
			 zones.Add(zone);

			 if (zone is MetaGroup) {
				 AddZones( (zone as MetaGroup).Items, zones);
			 } else if (zone is CompositeZone) {
				 CompositeZone cZone = zone as CompositeZone;
				 if (cZone.ChildZones != null) {
					 foreach (Zone childZone in ((zone as CompositeZone).ChildZones)) {
						 zones.Add(childZone);
						 }
					 }					
				 }
			 }

		 return zones;
		 }

	 private void AddZones(ObservableCollection<MetaElement> metaElements,  List<Zone> result) {
		 foreach (MetaElement metaElement in metaElements) {
			 result.Add(metaElement);
			 if (metaElement is MetaGroup) {
				 AddZones((metaElement as MetaGroup).Items, result);
			        }
		        }
	        }

	 public List<TableZone> GetEndAnchoredTableZones(FaceLayout faceLayout, Anchor endAnchor) {
		 AnchorDef endAnchorDef = FindElementDef(endAnchor.DefGuid) as AnchorDef;

		 return GetEndAnchoredTableZones(faceLayout, endAnchorDef);
        }
				     

	 public List<TableZone> GetEndAnchoredTableZones(FaceLayout faceLayout, AnchorDef endAnchorDef) {
		 List<TableZone> endAnchoredTableZones = new List<TableZone>();

		 if (faceLayout != null && endAnchorDef != null) {
			 foreach (Zone zone in faceLayout.Zones) {
				 if (zone is TableZone) {
					 TableZone tableZ = zone as TableZone;
					 ElementDef el = this.FindElementDef(tableZ.DefGuid);
					 if (el != null && el is TableZoneDef) {
						 TableZoneDef tableZoneDef = el as TableZoneDef;
						 if (tableZoneDef.EndAnchorDefGuid == endAnchorDef.Guid) {
							 endAnchoredTableZones.Add(tableZ);
							 }
					     }
				     }
			     }
		     }

		 return endAnchoredTableZones;
		 }
     

	 public bool IsMultipageTable(TableDef tableDef) {
		 return (tableDef.SegmentTableZones != null && tableDef.SegmentTableZones.Count > 1);
	        }


    public bool IsAnchorUsedByMultipageTable(AnchorDef anchorDef) {
	    bool result = false;
	    TableZoneDef zoneDef;
	    TableDef tableDef;
	    AnchorDef startAnchorDef;
	    AnchorDef endAnchorDef;
	    Guid startAnchorDefGuid;
	    Guid endAnchorDefGuid;

	    foreach (ZoneDef def in this.Body.ZoneDefs) {
		    if (def is TableZoneDef) {
			    zoneDef = def as TableZoneDef;
			    tableDef = this.GetTableDef(zoneDef.TableDefGuid);
			    if (tableDef != null && this.IsMultipageTable(tableDef)) {
				    if (zoneDef.AnchorType == AnchorType.Custom) {
					    startAnchorDef = this.GetAnchorDef(zoneDef.AnchorDefGuid);
					    startAnchorDefGuid = startAnchorDef.Guid;
					    if (startAnchorDef.IsTransient) startAnchorDefGuid = startAnchorDef.OriginalAnchorDefGuid;
					    if (startAnchorDefGuid == anchorDef.Guid) {
						    result = true;			    
						    break;
						    }				
					    }

				    if (zoneDef.EndAnchorType == AnchorType.Custom) {
					    endAnchorDef = this.GetAnchorDef(zoneDef.EndAnchorDefGuid);
					    endAnchorDefGuid = endAnchorDef.Guid;
					    if (endAnchorDef.IsTransient) endAnchorDefGuid = endAnchorDef.OriginalAnchorDefGuid;
					    if (endAnchorDefGuid == anchorDef.Guid) {
						    result = true;			    
						    break;
						    }
					    }
				    }
			    }
		    }

	    return result;
	    }



	 public IEnumerable<Zone> GetAnchoredZones(FaceLayout faceLayout, Anchor anchor) {
		 AnchorDef anchorDef = FindElementDef(anchor.DefGuid) as AnchorDef;

		 return GetAnchoredZones(faceLayout, anchorDef);
        }
				     

	 public IEnumerable<Zone> GetAnchoredZones(FaceLayout faceLayout, AnchorDef anchorDef) {
		 List<Zone> anchoredZones = new List<Zone>();

		 if (faceLayout != null && anchorDef != null) {
			 foreach (Zone zone in faceLayout.Zones) {
				 ElementDef el = this.FindElementDef(zone.DefGuid);
				 if (el != null) {
					 if (el is ItemZoneDef) {
						 ItemZoneDef itemZoneDef = el as ItemZoneDef;

						 if (itemZoneDef.AnchorDefGuid == anchorDef.Guid) {
							 anchoredZones.Add(zone);
							 }
					 } else if (el is ListZoneDef) {
						 ListZoneDef listZoneDef = el as ListZoneDef;

						 if (listZoneDef.AnchorDefGuid == anchorDef.Guid) {
							 anchoredZones.Add(zone);
							 }
						 } else if (el is BarcodeZoneDef) {
						 BarcodeZoneDef barcodeZoneDef = el as BarcodeZoneDef;

						 if (barcodeZoneDef.AnchorDefGuid == anchorDef.Guid) {
							 anchoredZones.Add(zone);
							 }
						 } else if (el is TableZoneDef) {
						 TableZoneDef tableZoneDef = el as TableZoneDef;

						 if (tableZoneDef.AnchorDefGuid == anchorDef.Guid) {
							 anchoredZones.Add(zone);

							 TableZone tableZone = zone as TableZone;
							 foreach (Zone childZone in tableZone.ChildZones) {
								 ColumnZoneDef childZoneDef = FindElementDef(childZone.DefGuid) as ColumnZoneDef;
								 if (childZoneDef != null && childZoneDef.AnchorDefGuid == anchorDef.Guid) {
									 anchoredZones.Add(childZone);
									 }
								 }
						     }
					    }
				    }
			    }
		    }

		 return anchoredZones;
		 }


	 public IEnumerable<Anchor> GetAnchors(FaceLayout faceLayout) {
		 return faceLayout.Anchors;
		 }

	 // ................................................................................

	 public void DeleteConnection(Connection connection) {
		 ObservableCollection<Connection> targetCollection = GetConnectionTarget(connection);
		 if (targetCollection != null) {
			 targetCollection.Remove(connection);
			}
		 }

	 public ObservableCollection<Connection> GetConnectionTarget(Connection connection) {
		 ObservableCollection<Connection> connectionTarget = null;

		 if (this.Header.XmlTarget != null && this.Header.XmlTarget.Metadata != null &&
		     this.Header.XmlTarget.Metadata.Items != null) {
			 connectionTarget = GetConnectionTarget_Recursive(this.Header.XmlTarget.Metadata.Items, connection);
		     } else if (this.Header.Target != null) {
			 foreach (RecognitionField field in this.Header.Target.Fields) {
				 if (connectionTarget != null) break;
				 foreach (ObservableCollection<Connection> targetCollection in field.ValueTargets) {
					 if (connectionTarget != null) break;
					 foreach (Connection conn in targetCollection) {
						 if (conn == connection) {
							 connectionTarget = targetCollection;
							 break;
						     }
					     }
				     }
			     }
		     }

		 return connectionTarget;
		 }

		private ObservableCollection<Connection> GetConnectionTarget_Recursive(ObservableCollection<Item> items, Connection connection) {
		 ObservableCollection<Connection> oc = null;
		 foreach (Item item in items) {
			 if (item is XmlItem) {
				 XmlItem xmlItem = item as XmlItem;
				 if (xmlItem.ConnectionTarget != null && xmlItem.ConnectionTarget.Contains(connection)) {
					 oc = xmlItem.ConnectionTarget;
					 break;
					}
				} else {
				if ( (item as ItemGroup).Items != null) {
					oc = GetConnectionTarget_Recursive( (item as ItemGroup).Items, connection);
					if (oc != null) break;
					}
				}
			 }

		 return oc;
		 }

	 public List<XmlItem> GetTargetedXmlItems(Zone zone) {
		 List<XmlItem> result = new List<XmlItem>();

		 if (this.Header.XmlTarget != null && this.Header.XmlTarget.Metadata != null &&
		     this.Header.XmlTarget.Metadata.Items != null) {
			 IEnumerable<Connection> connections = GetAllConnectionsForZone(zone);
			 GetTargetedXmlItems_Recursive(this.Header.XmlTarget.Metadata.Items, connections, result);
		     }

		 return result;
		 }

	 public void GetTargetedXmlItems_Recursive(ObservableCollection<Item> items, IEnumerable<Connection> connections, List<XmlItem> result) {
		 XmlItem xmlItem;

		 foreach (Item item in items) {
			 if (item is XmlItem) {
				 xmlItem = item as XmlItem;
				 if (xmlItem.ConnectionTarget != null && ContainsConnection(xmlItem.ConnectionTarget, connections))
					 result.Add(xmlItem);
			     } else {
				 GetTargetedXmlItems_Recursive( (item as ItemGroup).Items, connections, result);
				 }
			 }
		 }

	 private bool ContainsConnection(IEnumerable<Connection> connections1, IEnumerable<Connection> connections2) {
		 bool result = false;

		 foreach (Connection connection in connections2) {
			 if (connections1.Contains(connection)) {
				 result = true;
				 break;
				 }
			 }

		 return result;
		 }


	 public List<Connection> GetAllConnectionsForCompositeZone(CompositeZone compZone) {
		 List<Connection> connections = new List<Connection>();

		 foreach (Zone zone in compZone.ChildZones) {
			 connections.AddRange(this.GetAllConnectionsForZone(zone));
			 }

		 return connections;
		 }

	 public  IEnumerable<Connection> GetAllConnectionsForZone(Zone zone) {
		 List<Connection> connections = new List<Connection>();

		 if (this.Header != null) {
			 if (this.Header.XmlTarget != null && this.Header.XmlTarget.Metadata != null &&
			     this.Header.XmlTarget.Metadata.Items != null) {
				 GetAllConnectionsForZone_Recursive(this.Header.XmlTarget.Metadata.Items, zone, connections);
			     } else if (this.Header.Target != null) {
				 foreach (RecognitionField field in this.Header.Target.Fields) {
					 foreach (ObservableCollection<Connection> targetCollection in field.ValueTargets) {
						 foreach (Connection conn in targetCollection) {
							 if (conn.Source is ZoneSource) {
								 ZoneSource zs = conn.Source as ZoneSource;

								 if (zs.ZoneDefGuid == zone.DefGuid) {
									 connections.Add(conn);
									}
								 }
						     }
					     }
				     }
			     }
		     }

		 return connections;
		 }

	 private void GetAllConnectionsForZone_Recursive(ObservableCollection<Item> items, Zone zone, List<Connection> result) {
		 XmlItem xmlItem;
		 ZoneSource zs;

		 foreach (Item item in items) {
			 if (item is XmlItem) {
				 xmlItem = item as XmlItem;
				 if (xmlItem.ConnectionTarget != null) {
					 foreach (Connection conn in xmlItem.ConnectionTarget) {
						 if (conn.Source is ZoneSource) {
							 zs = conn.Source as ZoneSource;

							 if (zs.ZoneDefGuid == zone.DefGuid) {
								 result.Add(conn);
								 }
							 }
					     }
				     }
				 
			     } else {
				 GetAllConnectionsForZone_Recursive( (item as ItemGroup).Items, zone, result);
				 }
			 }
		 }

	 public TableZone FindTableZone(FaceLayout faceLayout, ColumnZone columnZone) {
		 TableZone tableZone = null;

		 foreach (Zone zone in faceLayout.Zones) {
			 if (zone is TableZone) {
				 TableZone childZone = zone as TableZone;
				 if (childZone.ChildZones.Contains(columnZone)) {
					 tableZone = childZone;
					 break;
					 }
				 }
			 }

		 return tableZone;
		 }

	 public TableZoneDef FindTableZoneDef(ColumnZoneDef childColZoneDef) {
		 TableZoneDef tableZoneDef = null;

		 foreach (ZoneDef zoneDef in Body.ZoneDefs) {
			 if (zoneDef is TableZoneDef) {
				 TableZoneDef childTableZoneDef = zoneDef as TableZoneDef;
				 if (childTableZoneDef.ColumnZoneDefs.Contains(childColZoneDef)) {
					 tableZoneDef = childTableZoneDef;
					 break;
					 }
				 }
			 }

		 return tableZoneDef;
		 }

	 public TableDef FindTableDef(ColumnDef columnDef) {
		 TableDef tableDef = null;

		 foreach (TableDef td in Body.TableDefs) {
			 if (td.Columns.Contains(columnDef)) {
				 tableDef = td;
				 break;
				 }
			 }

		 return tableDef;
		 }

	 public TableDef FindTableDef(Guid tableDefGuid) {
		 TableDef tableDef = null;

		 foreach (TableDef td in Body.TableDefs) {
			 if (td.Guid == tableDefGuid) {
				 tableDef = td;
				 break;
				 }
			 }

		 return tableDef;
		 }


	 public ColumnDef FindColumnDef(Guid columnDefGuid) {
		 ColumnDef columnDef = null;

		 foreach (TableDef tableDef in Body.TableDefs) {
			 foreach (ColumnDef colDef in tableDef.Columns) {
				 if (colDef.Guid == columnDefGuid) {
					 columnDef = colDef;
					 break;
					 }
				 }
			if (columnDef != null) break;
			 }

		 return columnDef;
        }

	 private void DeleteZoneDef(ZoneDef zoneDef) {
		 if (zoneDef is ColumnZoneDef) {
			 TableZoneDef tableZoneDef = FindTableZoneDef(zoneDef as ColumnZoneDef);
			 if (tableZoneDef != null) {
				 tableZoneDef.ColumnZoneDefs.Remove(zoneDef as ColumnZoneDef);
		         	}
		 } else {
			 if (this.Body.ZoneDefs.Contains(zoneDef)) {
				 this.Body.ZoneDefs.Remove(zoneDef);
				}

			 }
		 }

	 public string EnsureUniqueName(ElementDef def) {
		 string result;

		 if (string.IsNullOrEmpty(def.Name)) {
			 string name = "Untitled" + " " + GetTypeName(def);
			 result = EnsureUniqueName(name, true);
		 } else {
			 result = EnsureUniqueName(def.Name, false);
			 }

		 return result;
		 }

	/// <summary>
	/// Makes sure the name of an anchor is unique. If an element with that name already exists, then this
	/// method appends " (n)" with the first number n that gives a name not used yet.
	/// </summary>
    public string EnsureUniqueAnchorName(string anchorName) {
	    string result = anchorName;

	    //Count the element defs that have the same name
	    var list = this.GetAllElementDefs();
	    int count = list.Where(e => e.Name.ToLower().Equals(result.ToLower())).Count();

	    if (count > 0) {
		    int index = 1;
		    result = anchorName + " (" + index + ")";

		    while (list.Where(e => e.Name.ToLower().Equals(result.ToLower())).Count() > 0) {
			    index = index + 1;
			    result = anchorName + " (" + index + ")";
			    }
		    }

	    return result;
	    }

	 public string EnsureUniqueName(string nameBase, bool addNumberToFirst) {
		 int num = 1;

		 //Get a list of all zones that have the same start as the zone name
		 var list = GetAllElementDefs();
		 int count = list.Where(e => e.Name.ToLower().StartsWith(nameBase.ToLower())).Count();

		 //No zone with the same start was found, return zonename
		 if (count == 0 && !addNumberToFirst) {
			 return nameBase;
			 }

		// If zones with that name exists, get biggest number
		 foreach (ElementDef ed in list) {
			 if (ed.Name.StartsWith(nameBase)) {
				 string[] split = ed.Name.Split(' ');
				 if (split.Length < 1) continue;

				 string lastName = split[split.Length-1];
				 try {
					 int curNum = Int32.Parse(lastName.Trim());
					 if (num <= curNum)
						 num = curNum + 1;
			     } catch (Exception) {
					 }
				}
			 }

		 return nameBase + " " + num;
		 }

	 
	 public string EnsureUniqueTableName(string tableNameBase, bool addNumberToFirst) {
		 int num = 1;

		 //Get a list of all zones that have the same start as the zone name
		 var list = GetAllElementDefs();
		 int count = list.Where(e => e.Name.ToLower().StartsWith(tableNameBase.ToLower())).Count();

		 //No zone with the same start was found, return zonename
		 if (count == 0 && !addNumberToFirst) {
			 return tableNameBase;
			 }

		// If zones with that name exists, get biggest number
		 foreach (ElementDef ed in list) {
			 if (ed.Name.StartsWith(tableNameBase)) {
				 string[] split = ed.Name.Split(' ');
				 if (split.Length <= 1) continue;

				 string lastName = split[1];
				 try {
					 int curNum = Int32.Parse(lastName.Trim());
					 if (num <= curNum)
						 num = curNum + 1;
			     } catch (Exception) {
					 }
				}
		     }


		 return tableNameBase + " " + num;
		 }


	 public string EnsureUniqueColumnName(TableDef tableDef, string tableName, string columnNameBase, int newColumnNo) {
		 string columnName = FormatColumnName(tableName, columnNameBase, newColumnNo);

		 // if the name is already taken, a new name is built from the passed column name base
		 if (tableDef != null) {
			 int number = 0;

			 while (TableContainsColumnWithName(tableDef, columnName)) {
				 number++;
				 columnName = FormatColumnName(tableName, columnNameBase, number);
				}
	         }

		 return columnName;
	     }

	 private string FormatColumnName(string tableName, string columnNameBase, int newColumnNo) {
		 return tableName + " / " + columnNameBase + " " + newColumnNo.ToString();
	     }

	 private bool TableContainsColumnWithName(TableDef tableDef, string columnName) {
		 bool contains = false;

		 foreach (ColumnDef columnDef in tableDef.Columns) {
			 if (columnDef.Name == columnName) {
				 contains = true;
				 break;
				}
			 }

		 return contains;
	     }


	 /// <summary>
   	 /// Sets the table name of the table zone def, and all table zone defs that point to the same tableDef.
	 /// </summary>
	 public void SetTableName(TableDef tableDef, string tableName) {
		 tableDef.Name = tableName;

		 // also: update the name of all TableZoneDefs that point to the TableDef
		 List<TableZoneDef> tzDefs = this.GetTableZoneDefsOfTable(tableDef);
		 foreach (TableZoneDef tzDef in tzDefs)
		     tzDef.Name = tableName;
	      }


	 public void SetColumnName(ColumnDef columnDef, string colName) {
		 // 1) set the new name
		 columnDef.Name = colName;

		 // 2) update the name of the ColumnZoneDef at each table row
		 TableDef tableDef = this.GetTableDefOfColumn(columnDef.Guid);
		 if (tableDef != null) {
			 int colIndex = tableDef.Columns.IndexOf(columnDef);

			 // update the name of all ColumnZoneDefs that point to the ColumnDef
			 List<TableZoneDef> tzDefs = this.GetTableZoneDefsOfTable(tableDef);
			 foreach (TableZoneDef tzDef in tzDefs)
			     tzDef.ColumnZoneDefs[colIndex].Name = colName;
			}
	     }

	 public void SetColumnWidth(ColumnDef columnDef, double width) {
		 // 1) set the new width
		 columnDef.Width.Length = width;

		 // 2) update the width of the ColumnZone at each table row
		 TableDef tableDef = this.GetTableDefOfColumn(columnDef.Guid);
		 if (tableDef != null) {
			 int colIndex = tableDef.Columns.IndexOf(columnDef);

			 // update the width of all ColumnZone instances that point to the ColumnDef
			 List<ColumnZone> colZones = this.GetColumnZonesOfTable(tableDef, colIndex);
			 foreach (ColumnZone colZone in colZones)
			     colZone.BoundingBox.Width = width;
			 }
	     }


	 public List<ColumnZone> GetColumnZonesOfTable(TableDef tableDef, int columnIndex) {
		 TableZone tableZone;
		 int faceIndex = -1;
		 List<ColumnZone> result = new List<ColumnZone>();

		 foreach (Guid segmentGuid in tableDef.SegmentTableZones) {
			 tableZone = this.GetSegmentTableZone(segmentGuid, out faceIndex);
			 if (tableZone != null && tableZone.ChildZones.Count > columnIndex) {
				 result.Add(tableZone.ChildZones[columnIndex] as ColumnZone);
				 }
		     }

		 return result;
	     }

	 /// <summary>
	 /// Finds the ColumnZone instance that contains the specified ColumnDef.
	 /// </summary>
	 /// <param name="faceIndex">face index where that ColumnZone is located.</param>
	 /// <returns>ColumnZone if it is located on the specified face; null otherwise</returns>
	 public ColumnZone GetColumnZone(ColumnDef columnDef, int faceIndex) {
		 ColumnZone result = null;
		 ColumnDef zoneColumnDef;

		 foreach (Zone zone in this.GetZones(Body.FaceLayouts[faceIndex])) {
			 if (zone is ColumnZone) {
				 zoneColumnDef = this.GetColumnDefOfSegmentColumnZone(zone as ColumnZone);

				 if (zoneColumnDef != null && zoneColumnDef == columnDef) {
					 result = zone as ColumnZone;
					 break;
					 }
				 }
			 }

		 return result;
		 }


	 public List<TableZone> GetTableZonesOfTable(TableDef tableDef) {
		 TableZone tableZone;
		 int faceIndex = -1;
		 List<TableZone> tableZones = new List<TableZone>();

		 foreach (Guid segmentGuid in tableDef.SegmentTableZones) {
			 tableZone = this.GetSegmentTableZone(segmentGuid, out faceIndex);
			 if (tableZone != null) {
				 tableZones.Add(tableZone);
				 }
		     }

		 return tableZones;
	     }

	 public List<TableZoneDef> GetTableZoneDefsOfTable(TableDef tableDef) {
		 TableZone tableZone;
		 TableZoneDef tzDef;
		 int faceIndex = -1;
		 List<TableZoneDef> tableZoneDefs = new List<TableZoneDef>();

		 foreach (Guid segmentGuid in tableDef.SegmentTableZones) {
			 tableZone = this.GetSegmentTableZone(segmentGuid, out faceIndex);
			 if (tableZone != null) {
				 tzDef = this.GetTableZoneDef(tableZone.DefGuid);
				 if (tzDef != null)
					 tableZoneDefs.Add(tzDef);
				 }
		     }

		 return tableZoneDefs;
	     }

	 /// <summary>
	 /// Sets the left border of the table zone, and all of its table segments.
	 /// </summary>
	 public void SetTableLeft(TableZone tableZone, double left) {
		 TableDef tableDef = this.GetTableDefOfSegmentTableZone(tableZone.SegmentGuid);

		 if (tableDef == null) // should not happen
			 tableZone.BoundingBox.Left = left;
		 else {
		 	double offset = left - tableZone.BoundingBox.Left;
			 foreach (TableZone tz in this.GetAllTableSegments(tableDef)) {
				tz.BoundingBox.Left += offset;
				if (tz != tableZone) { // already done for this table
					foreach (Zone z in tz.ChildZones) {
						z.BoundingBox.Left += offset;
				        	}
			                   }
			      }
		      }
	 	}
		
	 /// <summary>
	 /// Sets the width of the table zone, and all of its table segments.
	 /// </summary>
	 public void SetTableWidth(TableZone tableZone, double width) {
		 TableDef tableDef = this.GetTableDefOfSegmentTableZone(tableZone.SegmentGuid);

		 if (tableDef == null) // should not happen
			 tableZone.BoundingBox.Width = width;
		 else {
			 // columns currently stay the same size
			 foreach (TableZone tz in this.GetTableZonesOfTable(tableDef)) {
				tz.BoundingBox.Width = width;
			      }
		      }
	 	}

	 /// <summary>
	 /// Sets the height of the table zone, and all of its table segments EXCEPT THE LAST.
	 /// </summary>
	 public void SetTableHeight(TableZone tableZone, double height) {
		 TableDef tableDef = this.GetTableDefOfSegmentTableZone(tableZone.SegmentGuid);

		 if (tableDef == null || IsLastTableSegment(tableZone.SegmentGuid)) {
			 tableZone.BoundingBox.Height = height;
		 } else {
			 foreach (TableZone tz in this.GetAllTableSegmentsExceptLast(tableDef)) {
				tz.BoundingBox.Height = height;
				if (tz != tableZone) { // already done for this table
					foreach (Zone z in tz.ChildZones) {
						z.BoundingBox.Height = height;
				        	}
			                   }
			      }
		      }
	 	}

	/// <summary>
	/// Gets all table segments of a table
	/// </summary>
	public List<TableZone> GetAllTableSegments(TableDef tableDef) {
		int faceIndex = -1;
		TableZone tableZone;
		List<TableZone> result = new List<TableZone>();

		for (int i=0; i<tableDef.SegmentTableZones.Count; i++) {
			tableZone = this.GetSegmentTableZone(tableDef.SegmentTableZones[i], out faceIndex);
			if (tableZone != null)
				result.Add(tableZone);
		        }

		return result;
	        }
	        

	/// <summary>
	/// Gets all table segments of a table except the first
	/// </summary>
	public List<TableZone> GetAllTableSegmentsExceptFirst(TableDef tableDef) {
		int faceIndex = -1;
		TableZone tableZone;
		List<TableZone> result = new List<TableZone>();

		for (int i=1; i<tableDef.SegmentTableZones.Count; i++) {
			tableZone = this.GetSegmentTableZone(tableDef.SegmentTableZones[i], out faceIndex);
			if (tableZone != null)
				result.Add(tableZone);
		        }

		return result;
	        }

	public List<TableZone> GetAllTableSegmentsExceptLast(TableDef tableDef) {
		int faceIndex = -1;
		TableZone tableZone;
		List<TableZone> result = new List<TableZone>();

		for (int i=0; i<tableDef.SegmentTableZones.Count-1; i++) {
			tableZone = this.GetSegmentTableZone(tableDef.SegmentTableZones[i], out faceIndex);
			if (tableZone != null)
				result.Add(tableZone);
		        }

		return result;
	        }

	 public IEnumerable<ElementDef> GetAllElementDefs() {
		 List<ElementDef> result = new List<ElementDef>();

		 if (Body != null) {
			 if (Body.AnchorDefs != null) {
				 foreach (AnchorDef def in Body.AnchorDefs) {
					 result.Add(def);
				     }
			     }

			 if (Body.ZoneDefs != null) {
				 foreach (ZoneDef def in Body.ZoneDefs) {
					 result.Add(def);
					 if (def is MetaGroupDef) {
						 AddElementDefs( (def as MetaGroupDef).Items, result);
					} else if (def is TableZoneDef) {
						TableZoneDef tableZoneDef = def as TableZoneDef;
						if (tableZoneDef.ColumnZoneDefs != null) {
							foreach (ColumnZoneDef childDef in (def as TableZoneDef).ColumnZoneDefs) {
								result.Add(childDef);
								}
							}
						}
					}
				}
			 }

		 return result;
	     }

	 public ZoneDef GetZoneDef(Guid guid) {
		 ZoneDef zoneDef = null;

		 foreach (ElementDef el in GetAllElementDefs()) {
			 if (el is ZoneDef && el.Guid == guid) {
				 zoneDef = el as ZoneDef;
				 break;
				 }
			 }

		 return zoneDef;
		 }

	 private void AddElementDefs(ObservableCollection<MetaElementDef> elementDefs,  List<ElementDef> result) {
		 foreach (MetaElementDef def in elementDefs) {
			 result.Add(def);
			 if (def is MetaGroupDef) {
				 AddElementDefs( (def as MetaGroupDef).Items, result);
		        }
	        }
        }

	 private string GetTypeName(ElementDef def) {
		 if (def is ItemZoneDef) return "ItemZone";
		 if (def is AnchorDef) return "Anchor";
		 return string.Empty;
	     }

	 private void SetRuntimeProperties(Element element) {
		 element.Guid = Guid.NewGuid();
	     }
	
	 public ElementDef FindElementDef(Guid guid) {
		 ElementDef result = null;

		 foreach (ElementDef el in GetAllElementDefs()) {
			 if (el.Guid == guid) {
				 result = el;
				 break;
				 }
			 }

		 return result;
		 }

	 public SourceZoneDef GetSourceZoneDef(Guid guid) {
		 SourceZoneDef source = null;
		 SourceZoneDef zoneDef;
		 TableZoneDef table;

		 foreach (ZoneDef def in Body.ZoneDefs) {
			 if (def is SourceZoneDef) {
				 zoneDef = def as SourceZoneDef;
				 if (zoneDef.Guid == guid) {
					 source = zoneDef;
					} else if (def is TableZoneDef) {
					 table = def as TableZoneDef;
					 foreach (ColumnZoneDef column in table.ColumnZoneDefs) {
						 if (column.Guid == guid) {
							 source = column;
							 break;
						     }
					     }
					 }

				 if (source != null) break;
				 }
			 }

		 return source;
		 }

	 public FaceLayout GetFaceLayout(Guid faceSampleGuid) {
		 FaceLayout faceLayout = null;

		 foreach (FaceLayout fLayout in Body.FaceLayouts) {
			 if (fLayout.FaceSampleGuid == faceSampleGuid) {
				 faceLayout = fLayout;
				 break;
				 }
			 }

		 return faceLayout;
		 }

	 public Anchor GetAnchor(Guid anchorDefGuid, Guid faceSampleGuid) {
		 Anchor anchor = null;
		 FaceLayout faceLayout = GetFaceLayout(faceSampleGuid);
    
		 if (faceLayout != null) {
			 anchor = GetAnchor(anchorDefGuid, faceLayout);
			 }
    
		 return anchor;
		 }
    
	 public Anchor GetAnchor(Guid anchorDefGuid, int faceIndex) {
		 Anchor anchor = null;

		 if (faceIndex < Body.FaceLayouts.Count)
			 anchor = GetAnchor(anchorDefGuid, Body.FaceLayouts[faceIndex]);
		    
		 return anchor;
        }
    
 	 public Anchor GetAnchor(Guid anchorDefGuid, FaceLayout faceLayout) {
		 Anchor anchor = null;

		 if (faceLayout != null) {
			 foreach (Anchor a in faceLayout.Anchors) {
				 if (a.DefGuid == anchorDefGuid) {
					 anchor = a;
					 break;
					 }
				 }
			 }

		 return anchor;
	     }
    
	 public int GetAnchorDefPageIndex(Guid anchorDefGuid) {
		 int pageIndex = -1;

		 for (int i = 0; i < Body.FaceLayouts.Count; i++) {
			 foreach (Anchor anchor in Body.FaceLayouts[i].Anchors) {
				 if (anchor.DefGuid == anchorDefGuid) {
					 pageIndex = i;
					 break;
					 }
				 }
			 if (pageIndex >= 0) break;
			 }

		 return pageIndex;
		 }


	 public int GetAnchorPageIndex(AnchorDef anchorDef) {
		 FaceLayout faceLayout;
		 int pageIndex = -1;

		 for (int i = 0; i < Body.FaceLayouts.Count; i++) {
			 faceLayout = Body.FaceLayouts[i];
			foreach (Anchor anchor in faceLayout.Anchors) {
				if (anchor.DefGuid == anchorDef.Guid) {
					pageIndex = i;
					break;
					}
				}

			if (pageIndex > -1) break;
			 }

		 return pageIndex;
		 }

	 public PageInfo GetPageInfo(FaceSample faceSample) {
		 bool isFirstPage = false;
		 bool isLastPage = false;
		 int thisFaceSampleIndex = -1;

		 for (int i = 0; i < Body.FaceLayouts.Count; i++) {
			 if (Body.FaceLayouts[i].FaceSampleGuid == faceSample.Guid) {
				 thisFaceSampleIndex = i + 1;
				 break;
				 }
			 }

		 if (thisFaceSampleIndex == 1) {
			 isFirstPage = true;
			 }

		 if (thisFaceSampleIndex == Body.FaceLayouts.Count) {
			 isLastPage = true;
			 }

		 return new PageInfo(isFirstPage, isLastPage, thisFaceSampleIndex);
		 }

	 public WAFServices.DataContracts.Common.Area GetPageArea(int pageIndex) {
		 WAFServices.DataContracts.Common.Area area = null;

		 if (Body.FaceSamples != null && Body.FaceSamples.Count > pageIndex) {
			 area = Body.FaceSamples[pageIndex].Image.Area;
		     }

		 return area;
		 }

	 public void SetFaceSampleImage(int index, WAFServices.DataContracts.Common.MeasuredImageBase image, uint resolutionDpi) {
		 FaceSample currentImage = Body.FaceSamples[index];
		 currentImage.HorizontalResolutionDpi = resolutionDpi;
		 currentImage.VerticalResolutionDpi = resolutionDpi;

		 if (currentImage.Textshot != null) {
			 currentImage.Textshot.StringBoxes.Clear();
		     }

		 Guid currentGuid = currentImage.Image.Guid;
		 currentImage.Image = image;
		 currentImage.Image.Guid = currentGuid;
		 }

	internal void SetSampleDocument(WAFServices.DataContracts.Common.EmbeddedFile sampleDocument) {
		 Body.SampleDocument = sampleDocument;
		}

	public FaceLayout GetVirtualFaceLayout(string metaTypeId) {
		FaceLayout result = null;

		foreach (FaceLayout faceLayout in this.Body.FaceLayouts) {
			if (faceLayout.IsVirtual && faceLayout.Metadata != null && faceLayout.Metadata.DocumentTypeId == metaTypeId) {
				result = faceLayout;
				break;
				}
			}

		return result;
	        }


	 internal void AdaptToNewSampleDocument(bool forBusinessProcess, WAFServices.DataContracts.Common.EmbeddedFile sampleDocument, 
					      List<Size> newPageSizes,
					      out List<RecognitionField> recFieldsWithoutConnections,
					      out List<ZoneDef> deletedZoneDefs) {

		 List<FaceLayout> virtualFaceLayouts = new List<FaceLayout>();
		 int nonVirtualFaceLayouts = Body.FaceLayouts.Count;
		 List<FaceSample> virtualFaceSamples = new List<FaceSample>();
		 if (forBusinessProcess) {
			 for (int i = 0; i < Body.FaceLayouts.Count; i++) {
				 if (Body.FaceLayouts[i].IsVirtual) {
					 virtualFaceSamples.Add(Body.FaceSamples[i]);
					 nonVirtualFaceLayouts--;
					 }
				 }
			 }

		 List<FaceSample> nonVirtualFaceSamplesToBeRemoved = new List<FaceSample>();
		 if (forBusinessProcess) {
			 for (int i = sampleDocument.MetaData.PageCount; i < nonVirtualFaceLayouts; i++) {
				 nonVirtualFaceSamplesToBeRemoved.Add(Body.FaceSamples[i]);
				 }
			 }

		 List<FaceLayout> faceLayoutsToBeRemoved = new List<FaceLayout>();

		 if (forBusinessProcess) {
			 foreach (FaceLayout faceLayout in Body.FaceLayouts) {
				 if (faceLayout.IsVirtual) {
					 virtualFaceLayouts.Add(faceLayout);
				 } else if (ContainsFaceSampleWithGuid(nonVirtualFaceSamplesToBeRemoved, faceLayout.FaceSampleGuid)) {
					 faceLayoutsToBeRemoved.Add(faceLayout);
				     }
			    }
		     } else {
			 for (int i = sampleDocument.MetaData.PageCount; i < Body.FaceLayouts.Count; i++) {
				 faceLayoutsToBeRemoved.Add(Body.FaceLayouts[i]);
				 }
			 }

		 List<ZoneDef> zoneDefs = new List<ZoneDef>();
		 List<AnchorDef> anchorDefs = new List<AnchorDef>();
		 List<Connection> connections = new List<Connection>();
		 recFieldsWithoutConnections = new List<RecognitionField>();
		 List<Zone> zones = new List<Zone>();

		 foreach (FaceLayout layout in faceLayoutsToBeRemoved) {
			 foreach (Zone zone in layout.Zones) {
				 zones.Add(zone);
				 ZoneDef zdef = this.GetSourceZoneDef(zone.DefGuid);
				 if (zdef != null) {
					 zoneDefs.Add(zdef);
					 }

				 IEnumerable<Connection> cons = GetAllConnectionsForZone(zone);
				 foreach (Connection con in cons) {
					 connections.Add(con);
					 RecognitionField recField = this.GetField(con);
					 if (recField != null && !recFieldsWithoutConnections.Contains(recField)) {
						 recFieldsWithoutConnections.Add(recField);
						 }
					 }
				 }

			 foreach (Anchor anchor in layout.Anchors) {
				 AnchorDef ad = GetAnchorDef(anchor);
				 if (ad != null) {
					 anchorDefs.Add(ad);
					 }
				 }
			 }

		 foreach (Connection con in connections) {
			 DeleteConnection(con);
			 }
 
		 deletedZoneDefs = new List<ZoneDef>();
		 foreach (ZoneDef zoneDef in zoneDefs) {
			 this.Body.ZoneDefs.Remove(zoneDef);
			 deletedZoneDefs.Add(zoneDef);
			 }

		 foreach (AnchorDef anchorDef in anchorDefs) {
			 this.Body.AnchorDefs.Remove(anchorDef);
			 }

		 if (forBusinessProcess) {
			 foreach (FaceSample faceSample in nonVirtualFaceSamplesToBeRemoved) {
				 this.Body.FaceSamples.Remove(faceSample);
				 }
			 foreach (FaceSample faceSample in virtualFaceSamples) {
				 this.Body.FaceSamples.Remove(faceSample);
				 }
			 }

		 foreach (FaceLayout layout in faceLayoutsToBeRemoved) {
			 this.Body.FaceLayouts.Remove(layout);
			 }

		 foreach (FaceLayout layout in virtualFaceLayouts) {
			 this.Body.FaceLayouts.Remove(layout);
			 }

		 // ADD PAGES
		 for (int i=this.Body.FaceLayouts.Count; i < sampleDocument.MetaData.PageCount; i++) {
			 var newLayout = new FaceLayout();
			 newLayout.Zones = new ObservableCollection<Zone>();
			 newLayout.Anchors = new ObservableCollection<Anchor>();
			 this.Body.FaceLayouts.Add(newLayout);
			 
			 if (forBusinessProcess) {
				 var newFaceSample = new FaceSample();
				 newFaceSample.Guid = Guid.NewGuid();
				 newFaceSample.Image = new WAFServices.DataContracts.Common.MeasuredImage();
				 this.Body.FaceSamples.Add(newFaceSample);
				 newLayout.FaceSampleGuid = newFaceSample.Guid;
				 }         
		         }

		 if (forBusinessProcess && this.Body.FaceSamples != null) {
			 for (int i = 0; i < this.Body.FaceSamples.Count; i++) {
				 FaceSample faceSamplee = Body.FaceSamples[i];
				 faceSamplee.Textshot = null;

		 				if (faceSamplee.Image != null) {
							faceSamplee.Image.Data = null;
							if (i < newPageSizes.Count) {
								WAFServices.DataContracts.Common.Area newArea = new WAFServices.DataContracts.Common.Area();
								newArea.Unit = WAFServices.DataContracts.Common.LengthUnit.px;
   								newArea.Width = newPageSizes[i].Width;
								newArea.Height = newPageSizes[i].Height;
								faceSamplee.Image.Area = newArea;
								}
		 					}
			        }
		 	}

		 foreach (FaceSample faceSample in virtualFaceSamples) {
			 this.Body.FaceSamples.Add(faceSample);
			 }

		 foreach (FaceLayout layout in virtualFaceLayouts) {
			 this.Body.FaceLayouts.Add(layout);
			 }
		}

	 internal void AdaptToNewSampleDocument_Meta(WAFServices.DataContracts.Common.EmbeddedFile sampleDocument, 
					      List<Size> newPageSizes,
					      out List<ZoneDef> deletedZoneDefs) {

		 int nonVirtualFaceLayouts = Body.FaceLayouts.Count;
		 List<FaceLayout> faceLayoutsToBeRemoved = new List<FaceLayout>();
		 for (int i = sampleDocument.MetaData.PageCount; i < nonVirtualFaceLayouts; i++) {
			 faceLayoutsToBeRemoved.Add(Body.FaceLayouts[i]);
			 }

		 List<ZoneDef> zoneDefs = new List<ZoneDef>();
		 List<AnchorDef> anchorDefs = new List<AnchorDef>();
		 List<Connection> connections = new List<Connection>();
		 List<Zone> zones = new List<Zone>();

		 foreach (FaceLayout layout in faceLayoutsToBeRemoved) {
			 foreach (Zone zone in layout.Zones) {
				 zones.Add(zone);
				 ZoneDef zdef = this.GetSourceZoneDef(zone.DefGuid);
				 if (zdef != null) {
					 zoneDefs.Add(zdef);
					 }

				 IEnumerable<Connection> cons = GetAllConnectionsForZone(zone);
				 foreach (Connection con in cons) {
					 connections.Add(con);
					 }
				 }

			 foreach (Anchor anchor in layout.Anchors) {
				 AnchorDef ad = GetAnchorDef(anchor);
				 if (ad != null) {
					 anchorDefs.Add(ad);
					 }
				 }
			 }

		 foreach (Connection con in connections) {
			 DeleteConnection(con);
			 }
 
		 deletedZoneDefs = new List<ZoneDef>();
		 foreach (ZoneDef zoneDef in zoneDefs) {
			 this.Body.ZoneDefs.Remove(zoneDef);
			 deletedZoneDefs.Add(zoneDef);
			 }

		 foreach (AnchorDef anchorDef in anchorDefs) {
			 this.Body.AnchorDefs.Remove(anchorDef);
			 }


		 foreach (FaceLayout layout in faceLayoutsToBeRemoved) {
			 this.Body.FaceLayouts.Remove(layout);
			 }

		 // ADD PAGES
		 for (int i=this.Body.FaceLayouts.Count; i < sampleDocument.MetaData.PageCount; i++) {
			 var newLayout = new FaceLayout();
			 newLayout.Zones = new ObservableCollection<Zone>();
			 newLayout.Anchors = new ObservableCollection<Anchor>();
			 this.Body.FaceLayouts.Add(newLayout);
		         }
		}

	 private bool ContainsFaceSampleWithGuid(List<FaceSample> faceSamples, Guid guid) {
		 bool contains = false;

		 foreach (FaceSample faceSample in faceSamples) {
			 if (faceSample.Guid == guid) {
				 contains = true;
				 break;
				 }
			 }

		 return contains;
		 }
	 }
}
