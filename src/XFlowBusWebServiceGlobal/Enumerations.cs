/*
 * Value sets shared by the web service for error levels, job item state and actions, document
 * field categories, parameter encoding, document resources and keys, and result codes. Every
 * member has an explicit number. Members of some enums carry a Tools.EnumAbbreviation text as a
 * second, shorter or differently cased, form.
 */
namespace XFlowBusWebServiceGlobal
{
    public enum ErrorLevel
    {
        [Tools.EnumAbbreviation("")]
        None = 0,
        [Tools.EnumAbbreviation("I")]
        Information = 1,
        [Tools.EnumAbbreviation("W")]
        Warning = 2,
        [Tools.EnumAbbreviation("F")]
        Failure = 3
    }

    public enum JobItemStatus
    {
        None = 0,
        New = 1,
        Next = 2,
        Work = 3,
        Wait = 4,
        End = 5,
        Error = 6,
        Retry = 7,
        Fetched = 8,
        Delete = 9,
        OwnerEnd = 10,
        OwnerError = 11
    }

    public enum JobItemActionType
    {
        None = 0,
        CreateSystemEntry = 1100,
        SystemCleanUp = 1900,
        DocConversionBatch = 2100,
        DocOcr = 2200,
        DocClassification = 2300,
        DocExtraction = 2400,
        TableMapping = 3100,
        Mailing = 9100
    }

    public enum DocFieldCategory
    {
        [Tools.EnumAbbreviation("")]
        None = 0,
        [Tools.EnumAbbreviation("H")]
        Header = 1,
        [Tools.EnumAbbreviation("I")]
        Item = 2,
        [Tools.EnumAbbreviation("C")]
        Composed = 3,
        [Tools.EnumAbbreviation("S")]
        System = 4
    }

    public enum ParameterEncoding
    {
        None = 0,
        Base64 = 64
    }

    /// <summary>
    /// The names and numbers are the same as the DocResourceType data contract enum in the client
    /// library, so a value maps one to one between the two.
    /// </summary>
    public enum DocResourceType
    {
        None = 0,
        RawFile = 1,
        RawAttachmentFile = 2,
        MainFile = 3,
        AttachmentFile = 4
    }

    /// <summary>
    /// The numbers match the client library's DocKeyType contract enum. The first three
    /// abbreviations start with a lowercase "x", so they differ from the member names.
    /// </summary>
    public enum DocKeyType
    {
        [Tools.EnumAbbreviation("")]
        None = 0,
        [Tools.EnumAbbreviation("xFlowBusDocumentID")]
        XFlowBusDocumentID = 1,
        [Tools.EnumAbbreviation("xFlowInterfaceRecordID")]
        XFlowInterfaceRecordID = 2,
        [Tools.EnumAbbreviation("xFlowWFLWorkItemID")]
        XFlowWFLWorkItemID = 3,
        [Tools.EnumAbbreviation("SAPInterfaceRecordID")]
        SAPInterfaceRecordID = 4,
        [Tools.EnumAbbreviation("OTRISInterfaceRecordID")]
        OTRISInterfaceRecordID = 5,
        [Tools.EnumAbbreviation("Custom")]
        Custom = 9999,
    }

    /// <summary>
    /// OK is zero, and both error codes are negative.
    /// </summary>
    public enum WebServiceExceptionCode
    {
        WebServiceError = -1000,
        ERROR = -1,
        OK = 0
    }
}
