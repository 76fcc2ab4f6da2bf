/*
 * Unit tests of the shared helpers that run without the service: Base64 text encoding, the
 * alphanumeric comparer, enum abbreviations, line splitting and prefixing, value type aliases with
 * parsing and formatting, the exception's full message, doc key type lookup, and the mapping
 * between WebServiceMessage's text and typed properties. Each test calls the static helpers
 * directly and compares exact results, so formats such as line endings and prefixes are part of
 * what is checked.
 */
using System;
using System.Collections.Generic;
using XFlowBusWebServiceClientLibrary.XFlowBusWebService;
using XFlowBusWebServiceGlobal;
using XFlowBusWebServiceGlobal.Tools;
using Xunit;
using DocKeyType = XFlowBusWebServiceGlobal.DocKeyType;

namespace XFlowBusWebServiceClientLibrary.Tests
{
    public class GlobalHelperTests
    {
        [Fact]
        public void Encoding_TextToBase64AndBack_NullOrEmptyStaysAsItIs()
        {
            string base64 = XFlowBusWebServiceGlobal.Tools.Encoding.ToBase64String("Grüße 1");

            // The expected value is fixed, and the non-ASCII letters in the input check which text
            // encoding is used before Base64.
            Assert.Equal("R3LDvMOfZSAx", base64);
            Assert.Equal("Grüße 1", XFlowBusWebServiceGlobal.Tools.Encoding.GetPlainTextFromBase64String(base64));
            // Null stays null and empty stays empty rather than either becoming the other.
            Assert.Null(XFlowBusWebServiceGlobal.Tools.Encoding.ToBase64String(null));
            Assert.Equal("", XFlowBusWebServiceGlobal.Tools.Encoding.GetPlainTextFromBase64String(""));
        }

        [Fact]
        public void AlphaNumericStringComparer_SortsNumbersFirstInNumericOrder_ThenTextIgnoringCase()
        {
            List<string> values = new List<string> { "b", "10", "A", "2", "c", "1" };

            values.Sort(new AlphaNumericStringComparer());

            // Numbers come first in numeric order, so 2 precedes 10, unlike text order; text
            // follows, ignoring case, so "A" comes before "b".
            Assert.Equal(new[] { "1", "2", "10", "A", "b", "c" }, values);
        }

        [Fact]
        public void EnumAbbreviationAttribute_MapsBetweenValueNameAndAbbreviation()
        {
            Assert.Equal("F", EnumAbbreviationAttribute.GetFieldAbbreviation(ErrorLevel.Failure));
            // End has no abbreviation, so the given default "none" comes back.
            Assert.Equal("none", EnumAbbreviationAttribute.GetFieldAbbreviation(JobItemStatus.End, "none"));
            Assert.Equal("Header", EnumAbbreviationAttribute.GetFieldName(typeof(DocFieldCategory), "H"));
            // An unknown abbreviation gives null.
            Assert.Null(EnumAbbreviationAttribute.GetFieldName(typeof(DocFieldCategory), "X"));
            // GetFieldValue also accepts the full member name.
            Assert.Equal(DocKeyType.SAPInterfaceRecordID, EnumAbbreviationAttribute.GetFieldValue("SAPInterfaceRecordID", DocKeyType.None));
            // Text that matches nothing returns the default passed in.
            Assert.Equal(ErrorLevel.Information, EnumAbbreviationAttribute.GetFieldValue("X", ErrorLevel.Information));
        }

        [Fact]
        public void Text_GetLines_SplitsOnNewLineAndCarriageReturnNewLine()
        {
            // Both "\n" and "\r\n" end a line, and an empty line in between is kept.
            Assert.Equal(new[] { "a", "b", "", "c" }, Text.GetLines("a\nb\r\n\nc"));
            // A final line ending adds no empty last entry.
            Assert.Equal(new[] { "a" }, Text.GetLines("a\r\n"));
            // Null gives an empty result rather than throwing.
            Assert.Empty(Text.GetLines(null));
        }

        [Fact]
        public void Text_AddTextLinePrefix_PrefixesEveryLine()
        {
            // Lines end with "\r\n" by default, and the last line ends with it too.
            Assert.Equal("> a\r\n> b\r\n", Text.AddTextLinePrefix("> ", "a\nb"));
            // The third argument replaces the default line ending.
            Assert.Equal("01 x\n", Text.AddTextLinePrefix("01 ", "x", "\n"));
        }

        [Fact]
        public void ServiceValue_GetRawDataTypeName_MapsAliases()
        {
            Assert.Equal("Guid", ServiceValue.GetRawDataTypeName("UUID"));
            Assert.Equal("String", ServiceValue.GetRawDataTypeName("Text"));
            Assert.Equal("Int64", ServiceValue.GetRawDataTypeName("Number"));
            Assert.Equal("Decimal", ServiceValue.GetRawDataTypeName("Currency"));
            Assert.Equal("DateTime", ServiceValue.GetRawDataTypeName("Date"));
            Assert.Equal("Byte[]", ServiceValue.GetRawDataTypeName("Binary"));
            // An unknown alias gives null.
            Assert.Null(ServiceValue.GetRawDataTypeName("Unknown"));
        }

        [Fact]
        public void ServiceValue_GetRawValue_ParsesInvariantText()
        {
            // Parsing is invariant, so the comma is read as a thousands separator.
            Assert.Equal(1234.5m, ServiceValue.GetRawValue("1,234.5", "Currency"));
            // "Int32" still yields a long.
            Assert.Equal(42L, ServiceValue.GetRawValue("42", "Int32"));
            // The invariant culture reads the month first.
            Assert.Equal(new DateTime(2026, 12, 10), ServiceValue.GetRawValue("12/10/2026", "DateTime"));
            Assert.Equal(true, ServiceValue.GetRawValue("True", "Bool"));
            // Text that does not parse gives null instead of throwing.
            Assert.Null(ServiceValue.GetRawValue("abc", "Double"));
        }

        [Fact]
        public void ServiceValue_GetFormattedValue_FormatsForCulture_AndLeavesUnparsedTextUnchanged()
        {
            Assert.Equal("10.12.2026", ServiceValue.GetFormattedValue("2026-12-10", "Date", "de-DE", "d"));
            Assert.Equal("1.234,50", ServiceValue.GetFormattedValue("1234.5", "Currency", "de-DE", "N2"));
            // Text that does not parse is returned unchanged.
            Assert.Equal("abc", ServiceValue.GetFormattedValue("abc", "Currency", "de-DE", null));
        }

        [Fact]
        public void WebServiceException_FullMessageListsCodeAndInnerException()
        {
            // The exception is really thrown so it gets a stack trace, which FullMessage is
            // checked to contain.
            WebServiceException exception = Assert.Throws<WebServiceException>(new Action(() => { throw new WebServiceException(WebServiceExceptionCode.WebServiceError, "Classifier", new InvalidOperationException("page missing")); }));

            Assert.Equal(-1000, exception.Code);
            Assert.Equal(WebServiceExceptionMessage.WebServiceErrorText, exception.Message);
            Assert.StartsWith("ERROR:", exception.FullMessage);
            // Lines of the outer exception carry the prefix 01 and those of the inner exception
            // 02, each heading followed by its indented value.
            Assert.Contains("01 Code\r\n01   -1000", exception.FullMessage);
            Assert.Contains("02 System.InvalidOperationException", exception.FullMessage);
            Assert.Contains("02   page missing", exception.FullMessage);
            // The inner exception is not a WebServiceException, so its Code heading has no value
            // line.
            Assert.Contains("02 Code\r\n02 Source", exception.FullMessage);
            Assert.Contains("01 Stack Trace\r\n01      at ", exception.FullMessage);
            // The exception is thrown from a lambda in this class, so the class name appears in
            // FullSource.
            Assert.Contains(nameof(GlobalHelperTests), exception.FullSource);
            // The inner exception was never thrown, so its Target Site heading has no value and
            // ends the text.
            Assert.EndsWith("02 Target Site", exception.FullMessage);
        }

        [Fact]
        public void WebServiceExceptionMessage_GetMessage_KnowsOnlyTheWebServiceError()
        {
            Assert.Equal("action document classification error", WebServiceExceptionMessage.GetMessage(WebServiceExceptionCode.WebServiceError));
            // OK has no message and gives null.
            Assert.Null(WebServiceExceptionMessage.GetMessage(WebServiceExceptionCode.OK));
        }

        [Theory]
        [InlineData("4", DocKeyType.SAPInterfaceRecordID, "SAPInterfaceRecordID", "SAP")]
        [InlineData("xFlowInterfaceRecordID", DocKeyType.XFlowInterfaceRecordID, "xFlowInterfaceRecordID", "xFlowInterface")]
        [InlineData("Other", DocKeyType.None, "Other", "")]
        public void WebService_GetDocKeyPropertiesByKeyType(string keyType, DocKeyType expectedType, string expectedTypeName, string expectedSystem)
        {
            // The start values differ from every expected result, so each assertion proves its ref
            // argument was written.
            string typeName = null;
            DocKeyType type = DocKeyType.Custom;
            string system = null;

            WebService.GetDocKeyPropertiesByKeyType(keyType, ref typeName, ref type, ref system);

            Assert.Equal(expectedType, type);
            Assert.Equal(expectedTypeName, typeName);
            Assert.Equal(expectedSystem, system);
        }

        [Fact]
        public void WebServiceMessage_TypedValuesMapBothWays_AndUnknownTextGivesTheDefault()
        {
            // Each typed property is tied to a text property, so setting either side is read back
            // through the other.
            WebServiceMessage message = new WebServiceMessage();

            message.ActionTypeValue = JobItemActionType.DocOcr;
            message.StatusValue = JobItemStatus.Fetched;
            message.ErrorLevelValue = ErrorLevel.Warning;
            // ErrorLevel is held as its abbreviation, W for Warning.
            Assert.Equal(("DocOcr", "Fetched", "W"), (message.ActionType, message.Status, message.ErrorLevel));

            message.ActionType = "DocClassification";
            message.Status = "Error";
            message.ErrorLevel = "F";
            Assert.Equal((JobItemActionType.DocClassification, JobItemStatus.Error, ErrorLevel.Failure), (message.ActionTypeValue, message.StatusValue, message.ErrorLevelValue));

            // The text is matched by case, so "ocr" and "end" give None, and "?" gives
            // Information.
            message.ActionType = "ocr";
            message.Status = "end";
            message.ErrorLevel = "?";
            Assert.Equal((JobItemActionType.None, JobItemStatus.None, ErrorLevel.Information), (message.ActionTypeValue, message.StatusValue, message.ErrorLevelValue));

            message.ActionTypeValue = JobItemActionType.None;
            message.StatusValue = JobItemStatus.None;
            // None maps to empty text.
            Assert.Equal(("", ""), (message.ActionType, message.Status));
        }
    }
}
