/*
 * Holds shared string constants for mailed call-log reports: a subject prefix, attachment and zip
 * entry names, message texts, and XML element names and values for the call log and the report
 * format. Because these are const, each value is compiled into every caller, so changing one means
 * rebuilding the code that uses it.
 */
using System;

namespace Cyviza.LanveLix.CommonData
{
    public class ConstHolder
    {
        public const string SubjStartStr = "LanveLix mail";
        public const string AttachName = "Calllog.zip";
        public const string MessageText = "Zip file for analysis";
        /// <summary>
        /// Differs from AttachName in the case of its "L", so the zip file and its XML entry have
        /// distinct names.
        /// </summary>
        public const string ZipEntryName = "CallLog.xml";
        public const string ErrorsEntryName = "Errors.txt";
        public const string LanveLixURL = "http://www.product-site.example/";
        /// <summary>
        /// Joined with LanveLixURL at compile time, so the URL is written once but ends up in both
        /// this text and ProcessorRespondBody.
        /// </summary>
        public const string zipFileComment = "Отчет сгенерирован системой cell optimizer. " + LanveLixURL;
        public const string ProcessorHelloStr = "Добрый день, ";
        public const string ProcessorRespondBody = "!\n\nВаши отчеты внутри вложений.\n\n" + LanveLixURL;

        #region XML Tags
        public const string xtPhoneNumber = "Number"; //номер
        public const string xtDuration = "Duration"; //длительность
        public const string xtRoot = "Root"; //корневой элемент
        public const string xtCallLogEntry = "LogEntry"; //запись в журнале вызовов
        public const string xtStartTime = "StartTime";
        public const string xtCallLog = "Log"; //журнал вызовов
        public const string xtisRoaming = "isRoam";
        public const string xtisOut = "isOut";
        public const string xtisSpecial = "isSpecial";
        /// <summary>
        /// The next three constants, Call, SMS and MMS, are the record kinds defined for this Type
        /// tag.
        /// </summary>
        public const string xtRecType = "Type";
        public const string xtRecTypeCall = "Call";
        public const string xtRecTypeSMS = "SMS";
        public const string xtRecTypeMMS = "MMS";

        public const string xtFromDate = "FromDate";
        public const string xtToDate = "ToDate";
        public const string xtOSVersion = "OSVersion";
        public const string xtRTVersion = "RTVersion";
        public const string xtPlatform = "Platform";
        public const string xtOEMName = "OEMName";
        public const string xtVersion = "Version";
        public const string xtLogLen = "LogLen";
        public const string xtOwnNum = "Own";
        public const string xtReplyTo = "ReplyTo";
        #endregion

        #region Format Tags
        /// <summary>
        /// The three constants that follow are the Format values defined here: PDF, RTF+ZIP or RTF.
        /// </summary>
        public const string xtFormat = "Format";
        public const string xtFormatPDF = "PDF";
        public const string xtFormatRTFZIP = "RTF+ZIP";
        public const string xtFormatRTF = "RTF";
        #endregion
    }
}
