/*
 * Declares one EmailConfig record attached to a farm setting; FarmSettingID and the FarmSetting
 * navigation property have getters only.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EmailConfig record.
    /// </summary>
    public interface IEmailConfig
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid FarmSettingID { get; }
        bool AllowHtml { get; set; }
        /// <summary>
        /// Most optional settings come as a value plus a settable IsNull flag, because bool and int
        /// can't hold null; EnableSendAttach, EnableSync and EnableHomePageTab have no such flag.
        /// </summary>
        bool AllowHtmlIsNull { get; set; }
        string AlternateUrl { get; set; }
        bool AlternateUrlIsNull { get; set; }
        int DefaultAttachProtocol { get; set; }
        bool DefaultAttachProtocolIsNull { get; set; }
        int DefaultEmailType { get; set; }
        bool DefaultEmailTypeIsNull { get; set; }
        bool EnableSendAttach { get; set; }
        bool EnableSync { get; set; }
        bool EnableHomePageTab { get; set; }
        string ExchangeServer { get; set; }
        bool ExchangeServerIsNull { get; set; }
        string LdapServer { get; set; }
        bool LdapServerIsNull { get; set; }
        string SmtpServer { get; set; }
        bool SmtpServerIsNull { get; set; }
        int SyncServerType { get; set; }
        bool SyncServerTypeIsNull { get; set; }
        bool UseECForSff { get; set; }
        bool UseECForSffIsNull { get; set; }
        byte[] Timestamp { get; }

        /// <summary>
        /// Unlike FarmSettingID, this returns the related record instead of its key.
        /// </summary>
        IFarmSetting FarmSetting { get; }
    }
}
