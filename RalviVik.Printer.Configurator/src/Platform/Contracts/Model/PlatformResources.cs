// The platform REST contract (schema http://dev.ralvivik.com/schema/public/services/platform) that
// PlatformService, ViewModelLocator and the basket dialogs read: the resources, their links and the
// relation calls made through RalviVik.Services.Http.Client. Written from those callers, in the style
// of the generated contract classes beside it; only the members the callers use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Http;
using RalviVik.Services.Http.Client;

namespace RalviVik.Platform.Contracts.Model {

    /// <summary>
    /// Base of the platform resources: change notification and the resource's relation links.
    /// </summary>
    public abstract class PlatformObject : INotifyPropertyChanged, IRelations {

        /// <summary>
        /// Filled from the Links element, which lives in the services namespace rather than the
        /// platform namespace of the resource types. The relation calls and relation links of every
        /// resource are looked up by name in these links.
        /// </summary>
        private Link[] linksField;

        /// <summary>
        /// Raised by the property setters of derived resources through RaisePropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        [XmlArray("Links", Namespace = "http://dev.ralvivik.com/schema/public/services")]
        [XmlArrayItem("Link", Namespace = "http://dev.ralvivik.com/schema/public/services", IsNullable = false)]
        public Link[] Links {
            get { return this.linksField; }
            // Unlike the setters of derived resources, this one raises no PropertyChanged.
            set { this.linksField = value; }
        }

        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied first, so that one unsubscribing on another thread between the
            // check and the call cannot leave a null to be invoked.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// GET on the named relation, the reply read as TResponse.
        /// </summary>
        protected void GetFromRelationAsync<TResponse>(HttpClient httpClient, string relationName, Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback) {
            // Asks for application/xml, and the callback receives the reply read as TResponse.
            this.GetAsync<TResponse>(httpClient, relationName, "application/xml", null, callback);
        }

        /// <summary>
        /// POST of body to the named relation, the reply read as TResponse.
        /// </summary>
        protected void PostToRelationAsync<TResponse, TRequestBody>(HttpClient httpClient, string relationName, string offeredType, TRequestBody body, Action<AsyncHttpInvocationCompletedArgs<TResponse>> callback) {
            // offeredType describes the body being sent, while application/xml is the type asked
            // for the reply.
            this.SendAsync<TResponse, TRequestBody>(httpClient, relationName, Microsoft.Http.HttpMethod.POST, offeredType, body, "application/xml", callback);
        }
    }

    /// <summary>
    /// The platform's entry document; it links to the other resources.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class ServiceDescription : PlatformObject {

        /// <summary>
        /// Not serialized. The value is read from Links each time the property is read.
        /// </summary>
        [XmlIgnore]
        public string TokenLoginRelationLink {
            get { return this.GetRelationUri("tokenLogin"); }
        }

        [XmlIgnore]
        public string LoginCookieRelationLink {
            get { return this.GetRelationUri("loginCookie"); }
        }

        /// <summary>
        /// This is the start of the navigation: the entry document leads to organizations, each
        /// organization to its file cabinets, and each cabinet to its searches or documents.
        /// </summary>
        public void GetOrganizationsFromOrganizationsRelationAsync(HttpClient httpClient, Action<AsyncHttpInvocationCompletedArgs<Organizations>> callback) {
            this.GetFromRelationAsync(httpClient, "organizations", callback);
        }

        /// <summary>
        /// The stream is sent as the body, with offeredType as its type. The AdhocRenderingFile in
        /// the reply carries the rendering relation used to render its pages.
        /// </summary>
        public void PostToAdhocRenderingRelationForAdhocRenderingFileAsync(HttpClient httpClient, string offeredType, Stream file, Action<AsyncHttpInvocationCompletedArgs<AdhocRenderingFile>> callback) {
            this.PostToRelationAsync(httpClient, "adhocRendering", offeredType, file, callback);
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class Organizations : PlatformObject {

        private List<Organization> organizationField;

        [XmlElement("Organization")]
        public List<Organization> Organization {
            get { return this.organizationField; }
            // Only replacing the whole list raises PropertyChanged. Adding items to it raises
            // nothing, as it is a plain List.
            set { this.organizationField = value; this.RaisePropertyChanged("Organization"); }
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class Organization : PlatformObject {

        private string nameField;

        [XmlAttribute]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("Name"); }
        }

        /// <summary>
        /// Each cabinet in the reply can be told apart from a web basket by IsBasket.
        /// </summary>
        public void GetFileCabinetsFromFilecabinetsRelationAsync(HttpClient httpClient, Action<AsyncHttpInvocationCompletedArgs<FileCabinets>> callback) {
            this.GetFromRelationAsync(httpClient, "filecabinets", callback);
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class FileCabinets : PlatformObject {

        private List<FileCabinet> fileCabinetField;

        [XmlElement("FileCabinet")]
        public List<FileCabinet> FileCabinet {
            get { return this.fileCabinetField; }
            set { this.fileCabinetField = value; this.RaisePropertyChanged("FileCabinet"); }
        }
    }

    /// <summary>
    /// A file cabinet or, with IsBasket, a web basket.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class FileCabinet : PlatformObject {

        /// <summary>
        /// The cabinet's Id is kept as a string, as it appears in the attribute.
        /// </summary>
        private string idField;
        private string nameField;
        private bool isBasketField;

        [XmlAttribute]
        public string Id {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("Id"); }
        }

        [XmlAttribute]
        public string Name {
            get { return this.nameField; }
            set { this.nameField = value; this.RaisePropertyChanged("Name"); }
        }

        /// <summary>
        /// If the attribute is missing, this stays false, so a cabinet is taken as a plain file
        /// cabinet.
        /// </summary>
        [XmlAttribute]
        public bool IsBasket {
            get { return this.isBasketField; }
            set { this.isBasketField = value; this.RaisePropertyChanged("IsBasket"); }
        }

        /// <summary>
        /// The reply lists dialog infos only. Each full Dialog is fetched through that info's self
        /// relation.
        /// </summary>
        public void GetDialogInfosFromSearchesRelationAsync(HttpClient httpClient, Action<AsyncHttpInvocationCompletedArgs<DialogInfos>> callback) {
            this.GetFromRelationAsync(httpClient, "searches", callback);
        }

        /// <summary>
        /// Returns documents straight from the cabinet, without posting a dialog expression.
        /// </summary>
        public void GetDocumentsQueryResultFromDocumentsRelationAsync(HttpClient httpClient, Action<AsyncHttpInvocationCompletedArgs<DocumentsQueryResult>> callback) {
            this.GetFromRelationAsync(httpClient, "documents", callback);
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class DialogInfos : PlatformObject {

        private List<DialogInfo> dialogField;

        [XmlElement("Dialog")]
        public List<DialogInfo> Dialog {
            get { return this.dialogField; }
            set { this.dialogField = value; this.RaisePropertyChanged("Dialog"); }
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    [XmlInclude(typeof(Dialog))]
    public class DialogInfo : PlatformObject {

        /// <summary>
        /// XmlInclude lets the serializer accept Dialog where DialogInfo is declared. The self
        /// relation returns the complete dialog that this info stands for.
        /// </summary>
        public void GetDialogFromSelfRelationAsync(HttpClient httpClient, Action<AsyncHttpInvocationCompletedArgs<Dialog>> callback) {
            this.GetFromRelationAsync(httpClient, "self", callback);
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class DialogField : PlatformObject {
    }

    /// <summary>
    /// The query of a search dialog; a dialog expression posted to it returns the matching
    /// documents.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class DocumentsQuery : PlatformObject {

        /// <summary>
        /// The expression is serialized as application/xml. The reply type is the same
        /// DocumentsQueryResult that the documents relation returns.
        /// </summary>
        public void PostToDialogExpressionRelationForDocumentsQueryResultAsync(HttpClient httpClient, DialogExpression dialogExpression, Action<AsyncHttpInvocationCompletedArgs<DocumentsQueryResult>> callback) {
            this.PostToRelationAsync(httpClient, "dialogExpression", "application/xml", dialogExpression, callback);
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class DialogExpression {

        /// <summary>
        /// Written as a SortOrder element that wraps one Field element per entry. Each entry has
        /// Field and Direction attributes.
        /// </summary>
        [XmlArrayItem("Field", IsNullable = false)]
        public List<SortedField> SortOrder { get; set; }

        /// <summary>
        /// Each condition is written as its own Condition element directly inside the expression,
        /// with no wrapper.
        /// </summary>
        [XmlElement("Condition")]
        public List<DialogExpressionCondition> Condition { get; set; }

        /// <summary>
        /// The enum is written as an attribute holding the member's name.
        /// </summary>
        [XmlAttribute]
        public DialogExpressionOperation Operation { get; set; }

        /// <summary>
        /// As a value type, Count is always written, including when it is 0.
        /// </summary>
        [XmlAttribute]
        public int Count { get; set; }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class SortedField {

        [XmlAttribute]
        public string Field { get; set; }

        [XmlAttribute]
        public SortDirection Direction { get; set; }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class DialogExpressionCondition {

        /// <summary>
        /// A condition can carry several values, each in its own Value element.
        /// </summary>
        [XmlElement("Value")]
        public List<string> Value { get; set; }

        [XmlAttribute]
        public string DBName { get; set; }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class DocumentsQueryResult : PlatformObject {

        private List<Document> itemsField;

        /// <summary>
        /// Written as an Items element that wraps one Item element per document.
        /// </summary>
        [XmlArrayItem("Item", IsNullable = false)]
        public List<Document> Items {
            get { return this.itemsField; }
            set { this.itemsField = value; this.RaisePropertyChanged("Items"); }
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class Document : PlatformObject {

        private int idField;
        private string titleField;
        private string contentTypeField;

        /// <summary>
        /// Id is an int attribute, so a non-numeric value in the reply makes deserialization throw.
        /// </summary>
        [XmlAttribute]
        public int Id {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("Id"); }
        }

        /// <summary>
        /// Title and ContentType have no XmlAttribute, so they are child elements.
        /// </summary>
        public string Title {
            get { return this.titleField; }
            set { this.titleField = value; this.RaisePropertyChanged("Title"); }
        }

        public string ContentType {
            get { return this.contentTypeField; }
            set { this.contentTypeField = value; this.RaisePropertyChanged("ContentType"); }
        }

        /// <summary>
        /// Each Section in the reply exposes the URI of its file through ContentRelationLink.
        /// </summary>
        public void GetSectionsFromSectionsRelationAsync(HttpClient httpClient, Action<AsyncHttpInvocationCompletedArgs<Sections>> callback) {
            this.GetFromRelationAsync(httpClient, "sections", callback);
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class Sections : PlatformObject {

        private List<Section> sectionField;

        [XmlElement("Section")]
        public List<Section> Section {
            get { return this.sectionField; }
            set { this.sectionField = value; this.RaisePropertyChanged("Section"); }
        }
    }

    /// <summary>
    /// One file of a document; its content is read through the content relation.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class Section : PlatformObject {

        /// <summary>
        /// FileSize is a long, so sizes beyond the int range fit.
        /// </summary>
        private long fileSizeField;
        private int pageCountField;

        [XmlAttribute]
        public long FileSize {
            get { return this.fileSizeField; }
            set { this.fileSizeField = value; this.RaisePropertyChanged("FileSize"); }
        }

        [XmlAttribute]
        public int PageCount {
            get { return this.pageCountField; }
            set { this.pageCountField = value; this.RaisePropertyChanged("PageCount"); }
        }

        /// <summary>
        /// Only the URI is returned, and callers fetch the content themselves.
        /// </summary>
        [XmlIgnore]
        public string ContentRelationLink {
            get { return this.GetRelationUri("content"); }
        }
    }

    /// <summary>
    /// A PDF uploaded for rendering: its pages and metadata, and the rendering relation.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class AdhocRenderingFile : PlatformObject {

        private int pageCountField;
        private Pages pagesField;
        private List<KeyValuePair> metaDataField;

        [XmlAttribute]
        public int PageCount {
            get { return this.pageCountField; }
            set { this.pageCountField = value; this.RaisePropertyChanged("PageCount"); }
        }

        /// <summary>
        /// Pages arrive in blocks. The Pages object here is the first block, and later blocks come
        /// through its nextBlock relation.
        /// </summary>
        public Pages Pages {
            get { return this.pagesField; }
            set { this.pagesField = value; this.RaisePropertyChanged("Pages"); }
        }

        /// <summary>
        /// Written as a MetaData element wrapping KeyValuePair items. Each item holds its name as
        /// an attribute and its value as text.
        /// </summary>
        [XmlArrayItem("KeyValuePair", IsNullable = false)]
        public List<KeyValuePair> MetaData {
            get { return this.metaDataField; }
            set { this.metaDataField = value; this.RaisePropertyChanged("MetaData"); }
        }

        /// <summary>
        /// The query is posted as XML and the reply body is handed to the callback as a Stream.
        /// </summary>
        public void PostToRenderingRelationForStreamAsync(HttpClient httpClient, AdhocRenderingQuery renderingQuery, Action<AsyncHttpInvocationCompletedArgs<Stream>> callback) {
            this.PostToRelationAsync(httpClient, "rendering", "application/xml", renderingQuery, callback);
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class Pages : PlatformObject {

        private List<Page> pageField;

        [XmlElement("Page")]
        public List<Page> Page {
            get { return this.pageField; }
            set { this.pageField = value; this.RaisePropertyChanged("Page"); }
        }

        /// <summary>
        /// The URI of the following block of pages, read from Links.
        /// </summary>
        [XmlIgnore]
        public string NextBlockRelationLink {
            get { return this.GetRelationUri("nextBlock"); }
        }

        /// <summary>
        /// The callback receives the next Pages block, which can link on to a further block in the
        /// same way.
        /// </summary>
        public void GetPagesFromNextBlockRelationAsync(HttpClient httpClient, Action<AsyncHttpInvocationCompletedArgs<Pages>> callback) {
            this.GetFromRelationAsync(httpClient, "nextBlock", callback);
        }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class Page : PlatformObject {

        /// <summary>
        /// PageNum is an attribute and Data is a child element.
        /// </summary>
        private int pageNumField;
        private PageData dataField;

        [XmlAttribute]
        public int PageNum {
            get { return this.pageNumField; }
            set { this.pageNumField = value; this.RaisePropertyChanged("PageNum"); }
        }

        public PageData Data {
            get { return this.dataField; }
            set { this.dataField = value; this.RaisePropertyChanged("Data"); }
        }
    }

    /// <summary>
    /// Pixel size and resolution of a page image.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class PageData {

        /// <summary>
        /// Width and Height are in pixels and are paired with DpiX and DpiY. For example, 2480
        /// pixels at 300 dpi is about 8.27 inches, or 595 points.
        /// </summary>
        [XmlAttribute]
        public int Width { get; set; }

        [XmlAttribute]
        public int Height { get; set; }

        [XmlAttribute]
        public float DpiX { get; set; }

        [XmlAttribute]
        public float DpiY { get; set; }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class KeyValuePair {

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// XmlText makes Value the element's text, with Name as its attribute, as in
        /// &lt;KeyValuePair Name="n"&gt;v&lt;/KeyValuePair&gt;.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Which page to render, at a resolution or fitted into a size.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    [XmlRoot(Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IsNullable = false)]
    public class AdhocRenderingQuery {

        /// <summary>
        /// The page to render, written as an attribute.
        /// </summary>
        [XmlAttribute]
        public int Page { get; set; }

        [XmlAttribute]
        public float Dpi { get; set; }

        /// <summary>
        /// If Size is null, the element is left out of the query.
        /// </summary>
        public DWSize Size { get; set; }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class DWSize {

        [XmlAttribute]
        public double Width { get; set; }

        [XmlAttribute]
        public double Height { get; set; }
    }

    // Bases of the contract classes beside this file.

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class DocumentIndexFieldValue : PlatformObject {
    }

    /// <summary>
    /// Like DialogExpression, PageData and KeyValuePair, this type does not derive from
    /// PlatformObject. It has no links and raises no change notifications.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class DWRectangle {

        [XmlAttribute]
        public double Left { get; set; }

        [XmlAttribute]
        public double Top { get; set; }

        [XmlAttribute]
        public double Width { get; set; }

        [XmlAttribute]
        public double Height { get; set; }
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class EntryBase : PlatformObject {
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class StampBase : PlatformObject {
    }

    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class Font {
    }

    /// <summary>
    /// AnnotationRectangle adds no members. It serializes with the four attributes of DWRectangle,
    /// under its own type name.
    /// </summary>
    [XmlType(Namespace = "http://dev.ralvivik.com/schema/public/services/platform")]
    public class AnnotationRectangle : DWRectangle {
    }
}
