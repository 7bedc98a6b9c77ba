using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents the base class for the result dialog
    /// </summary>
    [DataContract(Name = "ResultDialogWith{0}", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public abstract class ResultDialog<THeader> : Dialog<THeader>
        where THeader : DialogHeader
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultDialog()
        {
        }
    }

    /// <summary>
    /// Specifies the document viewer mode
    /// </summary>
    public enum ViewerMode
    {
        /// <summary>
        /// Documents are displayed as images
        /// </summary>
        [EnumMember(Value = "Image")]
        Image = 0,

        /// <summary>
        /// Documents are displayed as text fragments
        /// </summary>
        [EnumMember(Value = "Document")]
        Document = 1, 
    }

    /// <summary>
    /// Configures the document viewer
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class ViewerOptions
    {
        /// <summary>
        /// Gets, sets the document viewer mode
        /// </summary>
        [DataMember]
        public ViewerMode Mode { get; set; }

        /// <summary>
        /// Gets, sets whether we should display fulltext results in the list when
        /// having a query with statement. (Else we show them after hitting show button)
        /// </summary>
        [DataMember]
        public bool ImmediateFulltextResults { get; set; }

        /// <summary>
        /// returns a string that indicates the current state
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Mode is printed by its enum name, either Image or Document, and not by its number.
            return string.Format("Viewer Options: Mode ({0}), ImmediateFulltextResults ({1}) ", Mode, ImmediateFulltextResults);
        }
    }

    /// <summary>
    /// Represents the base class for dialog headers who contain results
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    [KnownType(typeof(ResultListHeader))]
    [KnownType(typeof(TreeViewHeader))]
    [KnownType(typeof(TaskListHeader))]
    public abstract class ResultDialogHeader : DialogHeader
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultDialogHeader()
        {
        }

        /// <summary>
        /// Checks if the current dialog header can processed for the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            // Any query, result-specific or not, is judged only by the base criteria here, because
            // ResultDialogQuery defines no extra members.
            bool baseSuited = base.IsSuitedToQuery(query);

            // The cast is kept so that result-specific criteria can be added later without
            // changing how derived headers chain to this method.
            ResultDialogQuery resultDialogQuery = query as ResultDialogQuery;

            if (resultDialogQuery == null)
                return baseSuited;

            return baseSuited;
        }
    }

    /// <summary>
    /// Represents the base class for query on dialog headers who contain results
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public abstract class ResultDialogQuery : DialogQuery
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultDialogQuery()
        {
        }
    }
}
