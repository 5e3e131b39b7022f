/*
 * Declares one DeploymentOptimization record holding a scheduler interval and three separate
 * integer version counters, all settable, with ID and Timestamp get-only.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One DeploymentOptimization record.
    /// </summary>
    public interface IDeploymentOptimization
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        int SchedulerInterval { get; set; }
        int MasterVersion { get; set; }
        int DeploymentVersion { get; set; }
        int ReconfigureVersion { get; set; }
        byte[] Timestamp { get; }
    }
}
