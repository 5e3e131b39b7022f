using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyRole row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PolicyRoleImpl : DBEntity, IPolicyRole
  {
    private System.Guid _id;
    private System.Guid _policyID;
    private string _role;
    private byte[] _timestamp = null;
    private object _policyRolePrimaryKey = null;
    private IPolicy _policy;

    public static PolicyRoleImpl Create(Context context, IDataReader reader)
    {
      PolicyRoleImpl newObj = new PolicyRoleImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyRoleImpl obj = (PolicyRoleImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyRoleImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _policyID = (System.Guid)reader[1];
      _role = (string)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyRoleImpl(System.Guid ID, string Role)
    {
      _id = ID;
      _role = Role;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid PolicyID
    {
      get { return _policyID; }
      set { _policyID = value; SetDirty(); }
    }

    public string Role
    {
      get { return _role; }
      set { _role = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent Policy, read through the context on first use when no parent was set.
    /// </summary>
    public IPolicy Policy
    {
      get
      {
        if (_policy == null && Context != null)
          _policy = ((Context)Context).Policy.GetByPrimaryKey(_policyID);
        return _policy;
      }
      set { _policy = value; }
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
        if (_policyRolePrimaryKey == null)
          _policyRolePrimaryKey = new PolicyRolePrimaryKeyImpl(this);
        return _policyRolePrimaryKey;
      }
    }
  }
}
