/*
 * Abstract base for graph node view models that wrap a layout element. It forwards changes of the
 * element's bounding box as its own property changes, including the limit each coordinate affects,
 * and clamps writes to Left and Top to the positions the SCGraphVM allows. The Min and Max limit
 * properties come from the graph unless ReleaseLayoutLimits has been called, in which case they
 * return fixed far-off bounds until SetLayoutLimits restores them. Subclasses supply name, text,
 * element type and assigned fields through virtual properties whose defaults here are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.Silverlight.GraphicalEditing;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Windows;
using System.Collections.ObjectModel;
using System.ComponentModel;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.UserManagement;
using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.Localization;
using RalviVik.Silverlight.SCConfigurator.ViewModels;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using RalviVik.Silverlight.Common;
using ElementType = RalviVik.Silverlight.SCConfigurator.Common.Enums.ElementType;


namespace RalviVik.Silverlight.SCConfigurator.ViewModels {
    public abstract class SCElementVM : NodeVM {
		// some placeholder numebers for "unreachable" borders
		const double noLowerLimit = -100000;
		const double noUpperLimit = 100000;

		/// <summary>
		/// Backing store for subclasses that keep assigned fields; the base AssignedFields property
		/// does not read it.
		/// </summary>
		internal ObservableCollection<RecognitionField> m_AssignedFields;
		/// <summary>
		/// When true, every Min and Max limit property returns the fixed bounds instead of asking
		/// the graph.
		/// </summary>
		bool layoutLimitsReleased = false;

		#region Constructors
		/// <summary>
		/// Listens to its own changes so that a later change of WrappedNode subscribes to the new
		/// element's bounding box.
		/// </summary>
		public SCElementVM(NodeType nodeType)
			: base(nodeType) {
				this.PropertyChanged += new PropertyChangedEventHandler(SCElementVM_PropertyChanged);
			}

		/// <summary>
		/// Registers the BoundingBox Changed Handler once, so it isnt added once for every Anchor
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void SCElementVM_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			// Runs for every "WrappedNode" change, so the bounding box of each newly wrapped
			// element gets the handler.
			if (e.PropertyName.Equals("WrappedNode")) {
				RegisterLayoutEvents();
			}
		}

		public SCElementVM(NodeType type, GraphVM graph)
			: this(type) {
				Graph = graph;
			}

		/// <summary>
		/// The listener is attached only after the base constructor has run, so
		/// RegisterLayoutEvents is called directly for the object passed in.
		/// </summary>
		public SCElementVM(NodeType type, GraphVM graph, object wrappedObject)
			: base(type, graph, wrappedObject) {
				this.PropertyChanged += new PropertyChangedEventHandler(SCElementVM_PropertyChanged);
				RegisterLayoutEvents();
			}
		#endregion

		#region Private and Internal Funcitons
		/// <summary>
		/// Does nothing unless the wrapped node is an Element; subclasses extend it to hook further
		/// events.
		/// </summary>
		internal virtual void RegisterLayoutEvents() {
			//the Bounding Box Events are added on SCElementVM_PropertyChanged func, 
			//so they are needed only once
			if (WrappedNode != null && WrappedNode is Element) {
				(WrappedNode as Element).BoundingBox.PropertyChanged += new PropertyChangedEventHandler(BoundingBox_PropertyChanged);
			}
		}

		void RegisterDefinitionEvents() {
			if (WrappedNode != null && WrappedNode is Element) {
				(WrappedNode as Element).Definition.PropertyChanged += new PropertyChangedEventHandler(m_ElementDefinition_PropertyChanged);
			}
		}

		/// <summary>
		/// Re-raises the box's property name, then the limit tied to it: a new Left changes
		/// MaxWidth, Top changes MaxHeight, Width changes MaxLeft and Height changes MaxTop.
		/// </summary>
		void BoundingBox_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			OnPropertyChanged(e.PropertyName);
			if (e.PropertyName == "Left")
				OnPropertyChanged("MaxWidth");
			if (e.PropertyName == "Top")
				OnPropertyChanged("MaxHeight");
			if (e.PropertyName == "Width")
				OnPropertyChanged("MaxLeft");
			if (e.PropertyName == "Height")
				OnPropertyChanged("MaxTop");			
		}

		/// <summary>
		/// Raises the limit changes so bound views read the fixed bounds; SetLayoutLimits does the
		/// same after going back to the graph's limits.
		/// </summary>
		public void ReleaseLayoutLimits() {
			layoutLimitsReleased = true;
			RaiseLayoutLimitPropertiesChanged();
		}

		public void SetLayoutLimits() {
			layoutLimitsReleased = false;
			RaiseLayoutLimitPropertiesChanged();
		}

		public void RaiseLayoutPropertiesChanged() {
			RaisePropertyChanged("Left");
			RaisePropertyChanged("Top");
			RaisePropertyChanged("Width");
			RaisePropertyChanged("Height");
		}

		public void RaiseLayoutLimitPropertiesChanged() {
			RaisePropertyChanged("MinLeft");
			RaisePropertyChanged("MaxLeft");
			RaisePropertyChanged("MinTop");
			RaisePropertyChanged("MaxTop");
			RaisePropertyChanged("MaxWidth");
			RaisePropertyChanged("MaxHeight");
		}

		void m_ElementDefinition_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName)
            {
				case "Name":
					OnPropertyChanged(e.PropertyName);
					break;
			}
		}
		#endregion

		#region Public Properties
		public CustomResources Resources {
			get { return App.Instance.SCC.CustomResources; }
		}

		public virtual string VMType {
			get {
				return this.GetType().Name;
			}
		}

		public virtual ElementType ElementType {
			get { return ElementType.None; }
		}

		/// <summary>
		/// The base name is always empty and the setter only raises "Name"; subclasses that store a
		/// name call it to notify.
		/// </summary>
		public virtual string Name {
			get { return string.Empty; }
			set { OnPropertyChanged("Name"); }
		}

		public virtual int SelectedTechnology {
			get { return -1; }
			set {  }
		}

		public virtual string Text {
			get { return string.Empty; }
			set {  }
		}

		public virtual string Info {
			get { return string.Empty; }
		}

		public virtual string ElementTypeText {
			get { return string.Empty; }
		}

		public virtual ObservableCollection<RecognitionField> AssignedFields {
			get { return (new ObservableCollection<RecognitionField>()); }
			set {  }
		}

		/// <summary>
		/// Joins the labels of the assigned fields with "; ": labels A, B and C give "A; B; C", a
		/// single field gives its label alone and none give an empty string.
		/// </summary>
		public string AssignedFieldsString {
			get {
				string context = string.Empty;
				List<RecognitionField> fields = new List<RecognitionField>(AssignedFields);
				if (fields.Count > 0) {
					context = fields[0].DlgLabel;
				}
						for (int i = 1; i < fields.Count; i++)


					context = context + "; " + fields[i].DlgLabel;
				return context;
			}
		}

		/// <summary>
		/// Without a wrapped Element a new ItemZoneDef is returned on each read, so changes made to
		/// it are not kept.
		/// </summary>
		public ElementDef ElementDefinition {
			get {
				if (WrappedNode != null && WrappedNode is Element) {
					
					return (WrappedNode as Element).Definition;
				}
				return new ItemZoneDef();
			}
		}

		public double Top {
			get {
				double top = 0;
				if (WrappedNode != null && WrappedNode is Element) {
					top = (WrappedNode as Element).BoundingBox.Top;
				}
				return top;
			}
			// Clamps to Top and Bottom of the allowed positions: with Top 0 and Bottom 500, -20
			// stores 0 and 620 stores 500, and the value is not rounded. MaxHeight follows because
			// the room below depends on the top.
			set {
				if (WrappedNode != null && WrappedNode is Element) {
					SCGraphVM graph = (SCGraphVM)Graph;
					Rect r = graph.GetAllowedElementPositions(this);
					double t = Math.Max(value, r.Top);
					t = Math.Min(t, r.Bottom);
					(WrappedNode as Element).BoundingBox.Top = t;
					OnPropertyChanged("Top");
					OnPropertyChanged("CanvasTop");
					OnPropertyChanged("MaxHeight");
				}
			}
		}

		public double Left {
			get {
				double left = 0;
				if (WrappedNode != null && WrappedNode is Element) {
					left = (WrappedNode as Element).BoundingBox.Left;
				}
				return left;
			}
			// Same clamp against Left and Right of the allowed positions, then CanvasLeft and
			// MaxWidth are raised as well.
			set {
				if (WrappedNode != null && WrappedNode is Element) {
					SCGraphVM graph = (SCGraphVM)Graph;
					Rect r = graph.GetAllowedElementPositions(this);
					double l = Math.Max(value, r.Left);
					l = Math.Min(l, r.Right);
					(WrappedNode as Element).BoundingBox.Left = l;
					OnPropertyChanged("Left");
					OnPropertyChanged("CanvasLeft");
					OnPropertyChanged("MaxWidth");
				}
			}
		}

		/// <summary>
		/// Each limit getter returns the fixed bound while limits are released and otherwise asks
		/// the graph for this element's limit.
		/// </summary>
		public double MinLeft {
			get {
				if (layoutLimitsReleased)
					return noLowerLimit;
				else
					return Graph.GetMinLeft(this);
			}
		}

		public double MaxLeft {
			get {
				if (layoutLimitsReleased)
					return noUpperLimit;
				else
					return Graph.GetMaxLeft(this);
			}
		}

		public double MinTop {
			get {
				if (layoutLimitsReleased)
					return noLowerLimit;
				else
					return Graph.GetMinTop(this);
			}
		}

		public double MaxTop {
			get {
				if (layoutLimitsReleased)
					return noUpperLimit;
				else
					return Graph.GetMaxTop(this);
			}
		}

		public double MinWidth {
			get {
				if (layoutLimitsReleased)
					return noLowerLimit;
				else
					return Graph.GetMinWidth(this);
			}
		}

		public double MaxWidth {
			get {
				if (layoutLimitsReleased)
					return noUpperLimit;
				else
					return Graph.GetMaxWidth(this);
			}
		}

		public double MinHeight {
			get {
				if (layoutLimitsReleased)
					return noLowerLimit;
				else
					return Graph.GetMinHeight(this);
			}
		}

		public double MaxHeight {
			get {
				if (layoutLimitsReleased)
					return noUpperLimit;
				else
					return Graph.GetMaxHeight(this);
			}
		}
		#endregion
	}
}
