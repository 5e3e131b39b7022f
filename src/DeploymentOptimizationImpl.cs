/*
 * Holds one deployment optimization row of four integer settings. Create reads the row from a data
 * reader and lets the context substitute an instance it already tracks. The internal constructor
 * makes an unsaved one from values given by the caller. No column has a null flag, and every
 * setter marks the entity dirty.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one DeploymentOptimization row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class DeploymentOptimizationImpl : DBEntity, IDeploymentOptimization
  {
    private System.Guid _id;
    private int _schedulerInterval;
    private int _masterVersion;
    private int _deploymentVersion;
    private int _reconfigureVersion;
    private byte[] _timestamp = null;
    /// <summary>
    /// Stays null until PrimaryKey is first read. From then on the same key object is returned.
    /// </summary>
    private object _deploymentOptimizationPrimaryKey = null;

    public static DeploymentOptimizationImpl Create(Context context, IDataReader reader)
    {
      DeploymentOptimizationImpl newObj = new DeploymentOptimizationImpl(context, reader);
      if (context == null)
        return newObj;
      // ReplaceIfNeeded may return an instance the context already holds for this row, and that
      // instance wins. Null means the freshly read object is kept.
      DeploymentOptimizationImpl obj = (DeploymentOptimizationImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private DeploymentOptimizationImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Columns are taken by position: ID, then the four integers in constructor order, then the
      // timestamp at index 5. Each integer column must arrive as a 32-bit value for the (int)
      // unboxing to succeed.
      _id = (System.Guid)reader[0];
      _schedulerInterval = (int)reader[1];
      _masterVersion = (int)reader[2];
      _deploymentVersion = (int)reader[3];
      _reconfigureVersion = (int)reader[4];
      _timestamp = (byte[])reader[5];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal DeploymentOptimizationImpl(System.Guid ID, int SchedulerInterval, int MasterVersion, int DeploymentVersion, int ReconfigureVersion)
    {
      _id = ID;
      _schedulerInterval = SchedulerInterval;
      _masterVersion = MasterVersion;
      _deploymentVersion = DeploymentVersion;
      _reconfigureVersion = ReconfigureVersion;
      // Every field is assigned before the entity is flagged new and dirty. The timestamp stays
      // null because only the reader supplies it.
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public int SchedulerInterval
    {
      get { return _schedulerInterval; }
      // No range check is made, so any int, including zero or a negative value, is stored and
      // marks the entity dirty.
      set { _schedulerInterval = value; SetDirty(); }
    }

    public int MasterVersion
    {
      get { return _masterVersion; }
      set { _masterVersion = value; SetDirty(); }
    }

    public int DeploymentVersion
    {
      get { return _deploymentVersion; }
      set { _deploymentVersion = value; SetDirty(); }
    }

    public int ReconfigureVersion
    {
      get { return _reconfigureVersion; }
      set { _reconfigureVersion = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        // The key is built from the ID at first access, so reassigning ID afterwards leaves this
        // cached key unchanged.
        if (_deploymentOptimizationPrimaryKey == null)
          _deploymentOptimizationPrimaryKey = new DeploymentOptimizationPrimaryKeyImpl(this);
        return _deploymentOptimizationPrimaryKey;
      }
    }
  }
}
