/*
 * Contract for a set of four display strings tied to one farm setting, whose ID and FarmSetting
 * object are read-only while the strings are settable.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface INavigationUIDisplayName
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid FarmSettingID { get; }
        string Email { get; set; }
        string Files { get; set; }
        string Applications { get; set; }
        string Language { get; set; }
        IFarmSetting FarmSetting { get; }

    }
}
