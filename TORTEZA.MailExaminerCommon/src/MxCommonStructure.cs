/*
 * Declares shared enumerations naming Exchange server versions, mail versus attachment items,
 * three scan depths, output modes, image node roles and Gmail or Yahoo server/protocol pairs.
 */
namespace TORTEZA.MailExaminerCommon
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Values run 0 to 4 in release order, and each Description attribute holds the year text,
    /// which can be read through System.ComponentModel reflection.
    /// </summary>
    public enum ExchangeVersion
    {
        [Description("2000")]
        EXCHANGE2000 = 0,
        [Description("2003")]
        EXCHANGE2003 = 1,
        [Description("2007")]
        EXCHANGE2007 = 2,
        [Description("2010")]
        EXCHANGE2010 = 3,
        [Description("2013")]
        EXCHANGE2013 = 4
    }

    public enum ObjectItemType
    {
        Mail,
        Attachment
    }

    public enum ScanType
    {
        QuickScan,
        AdvanceScan,
        DeepScan
    }

    public enum Mode
    {
        Object,
        ObjectAndEmlFile
    }

    public enum Node
    {
        Image_Anonymous_Proxy,
        Image_Hop_Server,
        Image_Source_IP,
        Image_Destination_IP
    }

    public enum ServerType
    {
        GmailIMAP,
        GmailPOP3,
        YahooIMAP,
        YahooPOP3
    }
}
