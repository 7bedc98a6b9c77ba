using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a list function that a user can perform on rows of a result set
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class ResultListFunction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResultListFunction()
        {
        }

        /// <summary>
        /// The function that the user may perform on the result row(s)
        /// (open a document, print it, mail, delete, etc...)
        /// </summary>
        [DataMember]
        public RLFunctionType Type { get; set; }

        /// <summary>
        /// Indicates whether a context menu item or a button for the function should be generated
        /// </summary>
        [DataMember]
        public bool ShowAsButton { get; set; }

        /// <summary>
        /// Indicates whether the function should be added to the list's toolbar
        /// </summary>
        [DataMember]
        public bool ShowInToolbar { get; set; }
    }

    /// <summary>
    /// Functions that a user may perform for an document within a result list.
    /// </summary>
    public enum RLFunctionType
    {
        /// <summary>
        /// The document may be exported as PDF or as XML
        /// </summary>
        [EnumMember(Value = "export")]
        Export = 4,

        /// <summary>
        /// The document may be printed on one click
        /// </summary>
        [EnumMember(Value = "print")]
        Print = 8,

        /// <summary>
        /// The document can be annotated by a user
        /// </summary>
        [EnumMember(Value = "annotate")]
        Annotate = 12,
    }
}
