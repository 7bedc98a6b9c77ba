using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Jobs.Config
{
	[GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]

	[XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
	[DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	public class Overlay : INotifyPropertyChanged {
		
        [XmlIgnoreAttribute()]
        public DWImage Thumbnail
        {
            get
            {
                return this.thumbnail;
            }
            set
            {
                this.thumbnail = value;
                this.RaisePropertyChanged("Thumbnail");
            }
        }

		private DWImage thumbnail;
		
		private MeasuredRectangle boundingBoxField;
		
		private MeasuredImageBase imageField;
		
		private EmbeddedFile fileField;
		
		private TargetPages targetPagesField;
		
		private int targetPageNumberField;

		private bool targetPageNumberFieldSpecified;
		
		private bool printField;
		
		public Overlay() {
			this.printField = true;
		}

		[DataMemberAttribute()]
		public MeasuredRectangle BoundingBox {
			get {
				return this.boundingBoxField;
			}
			set {
				this.boundingBoxField = value;
				this.RaisePropertyChanged("BoundingBox");
			}
		}
		
		[DataMemberAttribute()]
		public MeasuredImageBase Image {
			get {
				return this.imageField;
			}
			set {
				this.imageField = value;
				this.RaisePropertyChanged("Image");
			}
		}
		
		[DataMemberAttribute()]
		public EmbeddedFile File {
			get {
				return this.fileField;
			}
			set {
				this.fileField = value;
				this.RaisePropertyChanged("File");
			}
		}
		
		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public TargetPages TargetPages {
			get {
				return this.targetPagesField;
			}
			set {
				this.targetPagesField = value;
				this.RaisePropertyChanged("TargetPages");
			}
		}
		
		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public int TargetPageNumber {
			get {
				return this.targetPageNumberField;
			}
			set {
				this.targetPageNumberField = value;
				this.RaisePropertyChanged("TargetPageNumber");
			}
		}
		
		[XmlIgnoreAttribute()]
		[DataMemberAttribute()]
		public bool TargetPageNumberSpecified {
			get {
				return this.targetPageNumberFieldSpecified;
			}
			set {
				this.targetPageNumberFieldSpecified = value;
				this.RaisePropertyChanged("TargetPageNumberSpecified");
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute(true)]
		[DataMemberAttribute()]
		public bool Print {
			get {
				return this.printField;
			}
			set {
				this.printField = value;
				this.RaisePropertyChanged("Print");
			}
		}


		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
