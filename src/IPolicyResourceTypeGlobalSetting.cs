/*
 * Contract for one setting entry of a policy, keyed by ResourceType and Setting strings with a
 * string Value. The owning PolicyID and Policy can only be read.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyResourceTypeGlobalSetting
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid PolicyID { get; }
        string ResourceType { get; set; }
        string Setting { get; set; }
        string Value { get; set; }

        byte[] Timestamp { get; }
        IPolicy Policy { get; }


    }
}
