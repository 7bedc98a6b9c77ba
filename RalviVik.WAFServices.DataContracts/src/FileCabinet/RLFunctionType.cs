/*
 * Result list functions as a data contract enum with fixed numbers. DataContractSerializer writes
 * each member by its name, so renaming a member changes what clients receive. The explicit numbers
 * matter to any code that casts stored or received integers to this type. The sequence has gaps at
 * 4, 17, 27 to 29 and 51. Casting one of those numbers gives an unnamed value that the serializer
 * refuses to write. New functions therefore need both an unused number and an EnumMember attribute
 * to travel over the wire.
 */
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
  /// <summary>
  /// Available functions for result list functions
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_FileCabinet)]
  public enum RLFunctionType
  {
    /// <summary>
    /// Every member carries EnumMember, and the leading commas only change the layout. Adding a
    /// member means appending ", [EnumMember] Name = number" after the last entry.
    /// </summary>
    [EnumMember]
    StartNewRetrieval =         1
    , [EnumMember]
    NestedSearch =              2
    , [EnumMember]
    ShowLinkedDocuments =       3
    , [EnumMember]
    PrintResult =               5
    , [EnumMember]
    ChangeDatabaseField =       6
    , [EnumMember]
    CONTENTFOLDER =             7
    , [EnumMember]
    SettingsOfResultList =      8
    , [EnumMember]
    DisplayDocument =           9
    , [EnumMember]
    LaunchEditorProgram =       10
    , [EnumMember]
    DisplayInfoBox =            11
    , [EnumMember]
    DisplayPreviousDocument =   12
    , [EnumMember]
    DisplayNextDocument =       13
    , [EnumMember]
    PlayVoiceAnnotation =       14
    , [EnumMember]
    PrintSelectedDocument =     15
    , [EnumMember]
    DeleteSelectedDocument =    16
    , [EnumMember]
    CopyToBasket =              18
    , [EnumMember]
    Checkout =                  19
    , [EnumMember]
    ShowHideCheckedoutDocuments = 20
    , [EnumMember]
    CopyToPendingBox =            21
    , [EnumMember]
    Send =                        22
    , [EnumMember]
    ExportToFileSystem =          23
    , [EnumMember]
    CopyIntoAnotherFileCabinet =  24
    , [EnumMember]
    AppendFromBasket =            25
    , [EnumMember]
    OpenDocumentInPlugin =      26
    , [EnumMember]
    PageSize =                    30
    , [EnumMember]
    FixedHeight =                 31
    , [EnumMember]
    SortBy =                      32
    , [EnumMember]
    Refresh =                     33
    , [EnumMember]
    DownloadAsOriginalFile = 34
    , [EnumMember]
    DownloadAsPDFWithoutAnno = 35
    , [EnumMember]
    DownloadAsPDF = 36
    , [EnumMember]
    DownloadAsDWDoc = 37
    , [EnumMember]
    SendAsOriginal = 38
    , [EnumMember]
    SendAsPDFWithoutAnno = 39
    , [EnumMember]
    SendAsPDF = 40
    , [EnumMember]
    SendAsDWDoc = 41
    , [EnumMember]
    SendAsHyperlink = 42
    , [EnumMember]
    SendResultList = 43
    , [EnumMember]
    EMailReply = 44
    , [EnumMember]
    EMailReplyAll = 45
    , [EnumMember]
    EMailForward = 46
    , [EnumMember]
    ShowInSeparateViewer = 47
    , [EnumMember]
    EditDocument = 48
    , [EnumMember]
    CheckoutToBasket = 49
    , [EnumMember]
    CheckoutToFileSystem = 50
    , [EnumMember]
    ChangeDocumentStatus = 52
    , [EnumMember]
    ShowVersionHistory = 53
    , [EnumMember]
    ShowWorkflowHistory = 54
    , [EnumMember]
    ExportToCSV = 55
    , [EnumMember]
    CreateREQUEST = 56
    , [EnumMember]
    ChangeIndexOfMultipleDocuments = 57
  }
}
