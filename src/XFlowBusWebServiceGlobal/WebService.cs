/*
 * Defines the exception type the service raises and formats exception chains into readable text.
 * WebServiceException carries an integer code and a source, and can build a message from
 * WebServiceExceptionMessage for a known code. GetFullMessageTextBlock walks an exception and its
 * inner exceptions, writing each one as a numbered, indented block through
 * Tools.Text.AddTextLinePrefix. WebService.GetDocKeyPropertiesByKeyType turns a key type given as
 * a number or a name into an enum value, a display name and a system name.
 */
using System;
using System.Collections.Generic;

namespace XFlowBusWebServiceGlobal
{
    public static class WebServiceExceptionMessage
    {
        public const string WebServiceErrorText = "action document classification error";

        /// <summary>
        /// Only WebServiceError has fixed text; any other code returns null, and Exception then
        /// falls back to its default message.
        /// </summary>
        public static string GetMessage(WebServiceExceptionCode code)
        {
            switch (code)
            {
                case WebServiceExceptionCode.WebServiceError:
                    return WebServiceErrorText;
            }
            return null;
        }
    }

    /// <summary>
    /// Code is stored as an int, so the int constructor can carry codes that are not members of
    /// WebServiceExceptionCode.
    /// </summary>
    public class WebServiceException : Exception
    {
        private int _code;

        /// <summary>
        /// Runs after the base constructor, because the base constructors take only the message and
        /// the inner exception.
        /// </summary>
        private void InitClass(int code,
                               string source)
        {
            this._code = code;
            base.Source = source;
        }

        public WebServiceException(WebServiceExceptionCode code,
                                   string source,
                                   Exception innerException)
            : base(WebServiceExceptionMessage.GetMessage(code), innerException)
        {
            this.InitClass((int)code, source);
        }

        public WebServiceException(int code,
                                   string source,
                                   string message,
                                   Exception innerException)
            : base(message, innerException)
        {
            this.InitClass(code, source);
        }

        public WebServiceException(WebServiceExceptionCode code,
                                   string source,
                                   string message,
                                   Exception innerException)
            : base(message, innerException)
        {
            this.InitClass((int)code, source);
        }

        public int Code
        {
            get
            {
                return this._code;
            }
        }

        public string FullSource
        {
            get
            {
                return WebServiceException.GetFullSource(this);
            }
        }

        public string FullMessage
        {
            get
            {
                return WebServiceException.GetFullMessageTextBlock(this).Trim();
            }
        }

        /// <summary>
        /// Joins source, stack trace and target site into one line, using empty text for any part
        /// that is missing, such as the stack trace of an exception that was never thrown.
        /// </summary>
        public static string GetFullSource(Exception exception)
        {
            string source = exception.Source != null ? exception.Source : "";
            string stackTrace = exception.StackTrace != null ? exception.StackTrace : "";
            string targetSite = exception.TargetSite != null ? exception.TargetSite.ToString().Trim() : "";

            return "Source: " + source + ", Stack Trace: " + stackTrace + ", Target Site: " + targetSite;
        }

        /// <summary>
        /// Writes one block per exception in the InnerException chain, prefixed "01 ", "02 " and so
        /// on. Each block has a type-name line, then the headings Code, Source, Message, Stack
        /// Trace and Target Site, with their values indented two more spaces. Null input gives "".
        /// </summary>
        public static string GetFullMessageTextBlock(Exception exception)
        {
            string result = "";
            string linePrefix = "";
            string typeName = "";
            Exception ex = exception;
            if (ex != null)
            {
                result = "ERROR: \r\n" + "\r\n";
                int exceptionNumber = 0;
                while (ex != null)
                {
                    exceptionNumber++;
                    linePrefix = exceptionNumber.ToString("00") + " ";
                    typeName = ex.GetType().FullName;
                    // The code appears only when the exception's type is exactly
                    // WebServiceException; for other types, including subclasses, it is empty.
                    string code = ex.GetType() == typeof(WebServiceException) ? ((WebServiceException)ex).Code.ToString() : "";
                    string source = ex.Source != null ? ex.Source : "";
                    string stackTrace = ex.StackTrace != null ? ex.StackTrace : "";
                    string targetSite = ex.TargetSite != null ? ex.TargetSite.ToString().Trim() : "";
                    string message = ex.Message != null ? ex.Message : "";

                    // AddTextLinePrefix returns null for empty text, and appending null adds
                    // nothing, so an empty value produces a heading with no value lines beneath
                    // it.
                    result += Tools.Text.AddTextLinePrefix(linePrefix, typeName, "\r\n");

                    result += Tools.Text.AddTextLinePrefix(linePrefix, "Code", "\r\n");
                    result += Tools.Text.AddTextLinePrefix(linePrefix + "  ", code, "\r\n");

                    result += Tools.Text.AddTextLinePrefix(linePrefix, "Source", "\r\n");
                    result += Tools.Text.AddTextLinePrefix(linePrefix + "  ", source, "\r\n");

                    result += Tools.Text.AddTextLinePrefix(linePrefix, "Message", "\r\n");
                    result += Tools.Text.AddTextLinePrefix(linePrefix + "  ", message, "\r\n");

                    result += Tools.Text.AddTextLinePrefix(linePrefix, "Stack Trace", "\r\n");
                    result += Tools.Text.AddTextLinePrefix(linePrefix + "  ", stackTrace, "\r\n");

                    result += Tools.Text.AddTextLinePrefix(linePrefix, "Target Site", "\r\n");
                    result += Tools.Text.AddTextLinePrefix(linePrefix + "  ", targetSite, "\r\n");
                    result += "\r\n";

                    ex = ex.InnerException;
                }
                // Removes the last four characters, which are the two line breaks closing the
                // final block, so the text does not end in a blank line.
                result = result.Substring(0, result.Length - 4);
            }
            return result;
        }
    }

    public class WebService
    {
        /// <summary>
        /// Resolves a key type given as a numeric code or a name, compared case-insensitively, into
        /// the three ref outputs; "4" and "SAPInterfaceRecordID" both give the SAP key. keyType
        /// must not be null, because ToLower is called on it.
        /// </summary>
        public static void GetDocKeyPropertiesByKeyType(string keyType,
                                                    ref string typeName,
                                                    ref DocKeyType type,
                                                    ref string system)
        {
            switch (keyType.ToLower())
            {
                case "1":
                case "docid":
                case "documentid":
                    type = DocKeyType.XFlowBusDocumentID;
                    typeName = "xFlowBusDocumentID";
                    system = "xFlowBus";
                    break;
                case "2":
                case "xflowinterfacerecordid":
                    type = DocKeyType.XFlowInterfaceRecordID;
                    typeName = "xFlowInterfaceRecordID";
                    system = "xFlowInterface";
                    break;
                case "3":
                case "xflowwflworkitemid":
                    type = DocKeyType.XFlowWFLWorkItemID;
                    typeName = "xFlowWFLWorkItemID";
                    system = "xFlowWFL";
                    break;
                case "4":
                case "sapinterfacerecordid":
                    type = DocKeyType.SAPInterfaceRecordID;
                    typeName = "SAPInterfaceRecordID";
                    system = "SAP";
                    break;
                case "5":
                case "otrisinterfacerecordid":
                    type = DocKeyType.OTRISInterfaceRecordID;
                    typeName = "OTRISInterfaceRecordID";
                    system = "OTRIS";
                    break;
                case "9999":
                case "custom":
                    type = DocKeyType.Custom;
                    typeName = "Custom";
                    system = "Custom";
                    break;
                // An unrecognized key type still returns its original text, with its casing
                // preserved, as typeName, together with DocKeyType.None and an empty system.
                default:
                    type = DocKeyType.None;
                    typeName = keyType;
                    system = "";
                    break;
            }
        }
    }
}
